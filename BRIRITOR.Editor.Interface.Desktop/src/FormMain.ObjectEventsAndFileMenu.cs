/*
 * Handles the label editor's canvas events (click, delete, properties, cut, copy, paste) and the
 * File menu commands of the main form. A canvas click does one of two things. Normally it updates
 * the selection and then brings the object tree, toolbar buttons, alignment, font combo and resize
 * handles into line with it. While esperandoInsertarObjeto is set, it instead passes the click
 * point to the add handler for the pending field type. Every object lives both as a canvas item
 * and in the controller's object collection, so each change here touches both, by id. The
 * bolTeCanvis flag on the form and on the canvas is set after edits and cleared after a successful
 * save or a print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using GenericCanvas;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Printer.API;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region Events

        /// <summary>
        /// Gets the canvas id of the clicked object, or a negative id when the click hit empty
        /// canvas, plus whether Ctrl was held. After the selection is updated, the method also
        /// rebuilds a frame, circle or line whose handle was clicked, then refreshes alignment and
        /// the object tree. The refresh at the end always runs in selection mode, so the tree
        /// matches whatever selection this method leaves.
        /// </summary>
        private void briritorCanvas1_ObjectClick(long id, bool controlKey)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("briritorCanvas1_ObjectClick");

                // Selection mode. The else branch further down handles a click made while an
                // object is waiting to be inserted.
                if (!esperandoInsertarObjeto)
                {
                    // dentro records whether the clicked id is already selected. A plain click on
                    // a member of a multi-selection then leaves the whole group selected instead
                    // of reducing it to that one object.
                    bool dentro = false;
                    // Marks the label as modified on both the form and the canvas. Save and print
                    // reset both flags, so they have to be kept equal.
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                    if (id >= 0)
                    {
                        foreach (var valor in canvas.SelectedObjects)
                        {
                            if (id == valor)
                            {
                                dentro = true;
                                break;
                            }
                        }
                        // Ctrl-click toggles the clicked object in or out of the selection, and
                        // the other selected objects stay selected.
                        if (controlKey)
                        {
                            if (canvas.lstSelectedObjects.Contains(id))
                            {
                                // Toggling off rebuilds the selection. The ids other than the
                                // clicked one are copied, the selection is cleared, and each
                                // copied id is selected again. For example, a selection of 3, 7
                                // and 9 with id 7 clicked leaves 3 and 9.
                                List<long> cosas = new List<long>();
                                for (int i = 0; i < canvas.lstSelectedObjects.Count; i++)
                                {
                                    if (canvas.lstSelectedObjects[i] != id)
                                    {
                                        cosas.Add(canvas.lstSelectedObjects[i]);
                                    }
                                }
                                canvas.UnselectAllItems();
                                for (int i = 0; i < cosas.Count; i++)
                                {
                                    canvas.SelectItem(cosas[i]);
                                }
                                refrescarArbolObjetos();
                            }
                            else
                            {
                                canvas.SelectItem(id);
                                refrescarArbolObjetos();
                            }
                        }
                        else
                        {
                            // A plain click on an object that is not selected replaces the
                            // selection with that object alone. It also finds the matching node
                            // under the tree's first root node and stores the backend object's Id
                            // in the node's Tag.
                            if (!dentro)
                            {
                                canvas.UnselectAllItems();
                                canvas.SelectItem(id);
                                TreeNode aux = SeleccionarObjetoArbol(id, treeObjects.Nodes[0]);
                                if (aux != null)
                                {
                                    aux.Tag = ctrl.getObject(id).Id;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty-canvas click clears the selection and the tree highlight.
                        canvas.UnselectAllItems();
                        refrescarArbolObjetos();
                    }
                    canvas.Focus();
                    // The toolbar buttons are set from the selection as it stands now, before the
                    // single-object handling below changes the handles or the fonts.
                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    // This block runs only when exactly one object is selected. The tree node gets
                    // the backend Id in its Tag, or the raw canvas id when the controller has no
                    // object for it.
                    if (canvas.SelectedObjects.Length == 1)
                    {
                        TreeNode aux = SeleccionarObjetoArbol(id, treeObjects.Nodes[0]);
                        if (aux != null)
                        {
                            if (ctrl.getObject(id) != null)
                            {
                                aux.Tag = ctrl.getObject(id).Id;
                            }
                            else
                            {
                                aux.Tag = id;
                            }
                        }
                        if (canvas.SelectedObjects.Length != 0)
                        {
                            // Corner handles are drawn only for a single frame or circle. Line end
                            // handles are switched separately, so exactly one of the two handle
                            // styles can be active for a line.
                            if (ctrl.getColeccionDeObjetos().getObject((canvas.SelectedObjects[0])) is FrameAplink ||
                                ctrl.getColeccionDeObjetos().getObject((canvas.SelectedObjects[0])) is CercleAplink)
                            {
                                canvas.repintarCuadraditos();
                            }
                            else
                            {
                                canvas.nopintarCuadraditos();
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is LineAplink)
                            {
                                canvas.pintarCuadraditosEnLine();
                            }
                            else
                            {
                                canvas.nopintarCuadraditosEnLine();
                            }
                            // On external printers the font combo depends on the object type.
                            // Objects other than formula barcodes and literal texts get a list of
                            // four fixed fonts. Formula barcodes and literal texts that are text
                            // objects get the list built by CargarFonts(false).
                            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                            {
                                if (!(ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is BarcodeFormulaAplink) && !(ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is TextLiteralAplink))
                                {
                                    toolStripComboFonts.Items.Clear();
                                    toolStripComboFonts.Items.Add("Arial Rounded MT Bold");
                                    toolStripComboFonts.Items.Add("Consolas");
                                    toolStripComboFonts.Items.Add("Lucida Console");
                                    toolStripComboFonts.Items.Add("OCR A Extended");
                                    // A text object gets its own font and size re-selected in the
                                    // combo, but only if its font is one of the four fixed ones.
                                    // Otherwise the combo keeps no matching selection. Any other
                                    // object type falls back to the first entry.
                                    if (ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is TextObject)
                                    {
                                        string fuen = ((TextObject)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0])).fuente;
                                        double tam =((TextObject)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0])).tamano;
                                        if (toolStripComboFonts.Items.Contains(fuen))
                                        {
                                            seleccionarFuenteDelCombo(fuen, tam);
                                        }
                                    }
                                    else
                                    {
                                        toolStripComboFonts.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    if (ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is TextObject)
                                    {
                                        toolStripComboFonts.Items.Clear();
                                        CargarFonts(false);
                                        string fuen = ((TextObject)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0])).fuente;
                                        double tam = ((TextObject)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0])).tamano;
                                        // Here the font is selected without a membership check,
                                        // because the combo has just been filled from CargarFonts.
                                        seleccionarFuenteDelCombo(fuen, tam);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When zero or several objects are selected, the frame and circle corner
                        // handles are hidden.
                        canvas.nopintarCuadraditos();
                    }

                    // Resizing a frame means rebuilding it. The rebuild happens when handles are
                    // shown, a single frame is selected and the click landed on a handle. The
                    // frame is removed from the canvas and from the backend, then re-added through
                    // addListObject, which renders a new bitmap and returns a new id. It is then
                    // placed at puntoInicialCuadrado and selected.
                    if (canvas.pintarCuadraditosEnLasEsquinas && canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is FrameAplink && canvas.clicEnUnCuadradito)
                    {

                        FrameAplink aux = ((FrameAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]));
                        //Eliminarlo del Canvas
                        canvas.RemoveItem(canvas.SelectedObjects[0]);
                        //Eliminarlo del backend
                        ctrl.deleteObjectToList(aux.intIdOrden);
                        // The frame's per-canvas handle dictionary is replaced with an empty one
                        // before the frame is added again.
                        aux.dicCuadradPorCanvas = new Dictionary<string, string>();
                        //Añadirlo al backend
                        Graphics gr = this.CreateGraphics();
                        // The frame's colour is set from the print head before it is re-rendered,
                        // so the new bitmap uses that colour.
                        setColorObjetoSegunCabezal(aux);
                        // From here on, only idAux refers to the frame. The id that was selected
                        // before no longer exists on the canvas or in the backend.
                        long idAux = ctrl.addListObject(aux, gr, ctrlPrincipal.FieldTypes.Frame);
                        Bitmap bitAux = ctrl.getListObjectsBitmap(idAux);
                        // The canvas start point is scaled by 25.4 and divided by 180 before it is
                        // passed to AddItem. For example, X = 360 gives 360 * 25.4 = 9144, then
                        // 9144 / 180 = 50.8, so the frame is added at left 50.8.
                        float lef = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialCuadrado.X) * 25.4) / 180);
                        float tope = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialCuadrado.Y) * 25.4) / 180);
                        canvas.AddItem(idAux, bitAux, lef, tope, aux.Alignment, aux.Rotation.ToString(), CanvasItem.FieldTypes.Frame, false, false, false);
                        refrescarArbolObjetos();
                        // The canvas's handle dictionary and start point are reset to empty and
                        // (0,0). This way the next handle drag does not start from the previous
                        // one's values.
                        canvas.dicCuadrado = new Dictionary<string, string>();
                        canvas.puntoInicialCuadrado = new Point(0, 0);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idAux);
                        // The buttons are refreshed and the label is marked as modified again,
                        // because the selection now holds the new id.
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                    // This is the same rebuild for a circle. It uses the circle's own dictionary,
                    // puntoInicialCirculo and dicCirculo on the canvas, and re-adds the item as a
                    // Cercle field type.
                    if (canvas.pintarCuadraditosEnLasEsquinas && canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is CercleAplink && canvas.clicEnUnCuadradito)
                    {

                        CercleAplink aux = ((CercleAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]));
                        //Eliminarlo del Canvas
                        canvas.RemoveItem(canvas.SelectedObjects[0]);
                        //Eliminarlo del backend
                        ctrl.deleteObjectToList(aux.intIdOrden);
                        aux.dicCirculoPorCanvas = new Dictionary<string, string>();
                        //Añadirlo al backend
                        Graphics gr = this.CreateGraphics();
                        setColorObjetoSegunCabezal(aux);
                        long idAux = ctrl.addListObject(aux, gr, ctrlPrincipal.FieldTypes.Cercle);
                        Bitmap bitAux = ctrl.getListObjectsBitmap(idAux);
                        // The same 25.4 / 180 scaling as for frames, applied to the circle start
                        // point. For example, Y = 180 gives a top of 25.4.
                        float lef = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialCirculo.X) * 25.4) / 180);
                        float tope = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialCirculo.Y) * 25.4) / 180);
                        canvas.AddItem(idAux, bitAux, lef, tope, aux.Alignment, aux.Rotation.ToString(), CanvasItem.FieldTypes.Cercle, false, false, false);
                        refrescarArbolObjetos();
                        canvas.dicCirculo = new Dictionary<string, string>();
                        canvas.puntoInicialCirculo = new Point(0, 0);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idAux);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                    // This is the same rebuild for a line. It is guarded by the line handle flags
                    // pintarLineasEnLasEsquinas and clicEnUnCuadraditoLinea, not by the corner
                    // ones, and uses puntoInicialLinea and dicLinea.
                    if (canvas.pintarLineasEnLasEsquinas && canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is LineAplink && canvas.clicEnUnCuadraditoLinea)
                    {

                        LineAplink aux =(LineAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                        //Eliminarlo del Canvas
                        canvas.RemoveItem(canvas.SelectedObjects[0]);
                        //Eliminarlo del backend
                        ctrl.deleteObjectToList(aux.intIdOrden);
                        aux.dicLinePorCanvas = new Dictionary<string, string>();
                        //Añadirlo al backend
                        Graphics gr = this.CreateGraphics();
                        setColorObjetoSegunCabezal(aux);
                        long idAux = ctrl.addListObject(aux, gr, ctrlPrincipal.FieldTypes.Line);
                        Bitmap bitAux = ctrl.getListObjectsBitmap(idAux);
                        float lef = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialLinea.X) * 25.4) / 180);
                        float tope = Convert.ToSingle(Convert.ToSingle(Convert.ToDouble(canvas.puntoInicialLinea.Y) * 25.4) / 180);
                        // Unlike the frame and circle rebuilds, the line is added with true as the
                        // first of the three trailing flags.
                        canvas.AddItem(idAux, bitAux, lef, tope, aux.Alignment, aux.Rotation.ToString(), CanvasItem.FieldTypes.Line, true, false, false);
                        refrescarArbolObjetos();
                        canvas.dicLinea = new Dictionary<string, string>();
                        canvas.puntoInicialLinea = new Point(0, 0);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idAux);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                    // Alignment buttons are enabled only when two or more objects are selected.
                    if (canvas.SelectedObjects.Length >= 2)
                    {
                        habilitarAlineacion(true);
                    }
                    else
                    {
                        habilitarAlineacion(false);
                    }

                    // If the selection is now empty, the clicked id is selected again. For
                    // example, Ctrl-clicking the only selected object copies no other ids and
                    // clears the selection, and then this line reselects that object. So
                    // Ctrl-click cannot empty the selection.
                    if (canvas.SelectedObjects.Length == 0)
                    {
                        canvas.SelectItem(id);
                    }
                    refrescarArbolObjetos();
                }
                else
                {
                    // Insert mode: the canvas's recorded click point is passed as x and y to the
                    // add handler for TypeObjectClcikMode.
                    int punto1 = canvas.puntoDeClick.X;
                    int punto2 = canvas.puntoDeClick.Y;
                    // Each handled type re-enables the rest of the window after its add handler
                    // returns. Field types not listed here fall to the default case, which neither
                    // adds anything nor re-enables the window.
                    switch (TypeObjectClcikMode)
                    {
                        case ctrlPrincipal.FieldTypes.FixedText:
                            Handle_AddTextFixed(punto1,punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.VariableText:
                            Handle_AddTextVariable(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Datetime:
                            Handle_AddDatetime(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Barcode:
                            Handle_AddBarcode(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Counter:
                            Handle_AddCounter(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Line:
                            Handle_AddShape(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Frame:
                            Handle_AddFrame(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Cercle:
                            Handle_AddCercle(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Image:
                            Handle_AddImage(punto1, punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;
                        case ctrlPrincipal.FieldTypes.Formula:
                            Handle_AddFormula(punto1,punto2);
                            EnablarTodaLaPantallaMenosCanvas(true);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the class and method name and are not rethrown. A
                // failure partway through leaves the steps already done in place.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Deletes the object with the given canvas id from the canvas and the backend. When the
        /// object is the last one in the collection, everything is cleared at once. Otherwise the
        /// deletion is refused with an error dialog if a formula uses the object's variable name.
        /// Afterwards the shift button, toolbars, datasource tree and per-tab canvas map are
        /// updated.
        /// </summary>
        private void briritorCanvas1_ObjectDelete(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("briritorCanvas1_ObjectDelete");
                // The object is looked up before it is deleted, so its Name is still available for
                // unmarking its datasource node afterwards. The result is null when the id is not
                // in the collection.
                BaseObject aux = ctrl.getColeccionDeObjetos().getObject(id);
                // With exactly one object left, the canvas and the collection are cleared whatever
                // the id is. This path skips the formula check and all of the bookkeeping in the
                // else branch.
                if (ctrl.getColeccionDeObjetos().getObjectCollection().Count == 1)
                {
                    canvas.RemoveAll();
                    ctrl.getColeccionDeObjetos().Clear();
                    refrescarArbolObjetos();
                }
                else
                {
                    BaseObject aux2 = ctrl.getColeccionDeObjetos().getObject(id);
                    // Variable, counter and date-time objects each expose a NombreVariable. If any
                    // formula in the label refers to that name, the delete is refused, so the
                    // formula never loses its source.
                    if ((aux2 is iVariableObject && ctrl.ExistVariableInFormula(((iVariableObject)aux2).NombreVariable)) ||
                        (aux2 is iCounterObject && ctrl.ExistVariableInFormula(((iCounterObject)aux2).NombreVariable)) ||
                        (aux2 is iDateTimeObject && ctrl.ExistVariableInFormula(((iDateTimeObject)aux2).NombreVariable)))
                    {
                        frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_sms_var_delete_barcode"), 1, true, false, "", 0, "");
                        f.ShowDialog();
                    }
                    else
                    {
                        // The object is removed from the canvas and then from the backend, both by
                        // the same id, and the tree is refreshed to match.
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                        //Eliminarlo del Canvas
                        canvas.RemoveItem(id);
                        //Eliminarlo del backend
                        ctrl.deleteObjectToList(id);
                        refrescarArbolObjetos();
                        // The collection is scanned for a remaining TextTurnoAplink. On
                        // non-external machines the shift button is re-enabled, with its
                        // translated label and help text, once no shift object is left.
                        Boolean turnoEncontrado = false;
                        for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
                        {
                            if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is TextTurnoAplink)
                            {
                                turnoEncontrado = true;
                                break;
                            }
                        }
                        if (ctrl.MachineType != ctrlPrincipal.MachineTypes.Externo)
                        {
                            if (!turnoEncontrado)
                            {
                                btnAddTurno.Enabled = true;
                                btnAddTurno.Text = ctrl.Traductor("Frm_Main_Turno_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Turno_Add_Help");
                            }
                            // On machines where getMaquinaNuevaV2 is true, the shift button is
                            // enabled even if a shift object still exists.
                            if(ctrl.getMaquinaNuevaV2())
                            {
                                btnAddTurno.Enabled = true;
                                btnAddTurno.Text = ctrl.Traductor("Frm_Main_Turno_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Turno_Add_Help");
                            }

                        }
                    }
                    // The text and shape toolbars are disabled once the collection is empty. This
                    // check also runs when the delete was refused.
                    if (ctrl.getColeccionDeObjetos().getObjectCollection().Count == 0)
                    {
                        EnablarBarraTexto(false);
                        EnablarBarraFormas(false);

                    }
                    else
                    {
                        if (canvas.SelectedObjects.Length < 0)
                        {
                            EnablarBarraTexto(false);
                            EnablarBarraFormas(false);
                        }
                    }
                    // The datasource tree node named after the object is unmarked, which uses the
                    // object captured before deletion.
                    if (aux != null)
                    {
                        TreeDatasourcesDesMarcarComoIntroducidoEnCanvas(aux.Name);
                    }
                    // The current canvas is stored back under the selected tab's text. This
                    // happens only if that tab already has an entry, so no new entry is created
                    // here.
                    if (ListaDeCanvas.ContainsKey(tabsCanvas.SelectedTab.Text))
                    {
                        ListaDeCanvas[tabsCanvas.SelectedTab.Text] = canvas;
                    }

                    refrescarArbolObjetos();
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Refreshes the toolbar buttons from canvas.SelectedObjects and does not use the id
        /// argument.
        /// </summary>
        private void canvas_ActivarBarrasSegunObjetos(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("canvas_ActivarBarrasSegunObjetos");
                VerBotonesSegunObjeto(canvas.SelectedObjects);
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Marks the label as modified on the form and the canvas, then opens the properties of the
        /// object with the given id through Handle_ObjectProperties.
        /// </summary>
        private void briritorCanvas1_ObjectProperties(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("briritorCanvas1_ObjectProperties");
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
                Handle_ObjectProperties(id);
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Clears the canvas's Ctrl-pressed state before pasting, then pastes using the cut and
        /// copy state and the machine type recorded at copy time (CopiadoEnTipoMaquina). Unlike the
        /// other handlers, this one has no try block, so an exception from Paste propagates.
        /// </summary>
        private void canvas_ObjectPaste(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Info("canvas_ObjectPaste");

            canvas.bControlPressed = false;
            Paste(cut, copy, CopiadoEnTipoMaquina);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Delegates to Cut(), which works on the current selection rather than on the id argument.
        /// </summary>
        private void canvas_ObjectCut(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("canvas_ObjectCut");
            Cut();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Delegates to Copy(), which works on the current selection rather than on the id
        /// argument.
        /// </summary>
        private void canvas_ObjectCopy(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Info("canvas_ObjectCopy");
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Copy();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void ObjectBringToBack(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Info("ObjectBringToBack");
        }

        #endregion

        #region Handles
        #region menu
        /// <summary>
        /// Runs when the File menu is clicked. It rechecks the dongle version and multihead state,
        /// then reloads the recent formats list, so the menu reflects the current state each time
        /// it opens.
        /// </summary>
        private void mnuMainFile_Click(object sender, EventArgs e)
        {
            Log.Info("mnuMainFile_Click");
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            MirarVersiondongleYMultihead();
            cargarUltimosFormatos();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Handle_NewLabel runs when getNoDongle(false) is true. Otherwise a new canvas tab is
        /// created at index TabCount - 1 with an empty name; for example, with three tabs the new
        /// canvas goes in at index 2.
        /// </summary>
        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileNew_Click");
            if (ctrl.getNoDongle(false))
            {
                Handle_NewLabel();
            }
            else
            {
                CrearUnCanvasNuevo(tabsCanvas.TabCount - 1, "");
            }
            
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileOpen_Click");
            Handle_OpenLabel();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Saves the label only if it has at least one object; an empty label gets a warning and
        /// nothing is saved. On success the window title shows strNombreFormato, the tree is
        /// refreshed and both modified flags are cleared. On failure an error dialog is shown and
        /// the flags are left set.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileSave_Click");

            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count > 0)
            {
                if (Handle_SaveLabel(false, false))
                {
                    this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";
                    refrescarArbolObjetos();
                    bolTeCanvis = false;
                    canvas.bolTeCanvis = false;
                }
                else
                {
                    frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),ctrl.Traductor("Frm_Main_Save_Incorrect"),1, true, false);
                    f.ShowDialog();
                }
            }
            else
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3, true, false);
                f.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Works like Save, but goes through Handle_SaveLabelAs and also shows a confirmation
        /// dialog on success. A failed save shows a dialog with the warning title rather than the
        /// error title.
        /// </summary>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileSaveAs_Click");

            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count > 0)
            {
                if (Handle_SaveLabelAs())
                {
                    frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"),ctrl.Traductor("Frm_Main_SAVE_correct"),2, true, false);
                    f.ShowDialog();
                    this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";
                    refrescarArbolObjetos();
                    bolTeCanvis = false;
                    canvas.bolTeCanvis = false;
                }
                else
                {
                    frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Save_Incorrect"), 3, true, false);
                    f.ShowDialog();
                }
            }
            else
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3, true, false);
                f.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }      

        /// <summary>
        /// After the printer is chosen, some toolbar buttons are hidden, the font list is rebuilt
        /// with CargarFonts(false) and the printer's version is queried. These steps follow the
        /// selection, so they reflect the newly chosen printer.
        /// </summary>
        public void mnuFileSelectPrinter_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileSelectPrinter_Click");
            Handle_SelectPrinter(false);
            EsconderBotones();

            CargarFonts(false);
            preguntarVersionDeImpresora();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void mnuFilePrinterSettings_Click(object sender, EventArgs e)
        {
            
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFilePrinterSettings_Click");
            Handle_PrinterSettings();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Both modified flags are cleared once Handle_FilePrint returns. Nothing is checked first,
        /// so this happens whatever the print did.
        /// </summary>
        private void mnuFilePrint_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFilePrint_Click");
            Handle_FilePrint();
            bolTeCanvis = false;
            canvas.bolTeCanvis = false;

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Delegates closing the application to Handle_Exit.
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileExit_Click");
            Handle_Exit();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Calls Handle_SaveLabel(true, false) before building the export bitmap with
        /// CrearBitmapParaConsumo. The save result is not checked, so the bitmap is built even when
        /// the save returned false.
        /// </summary>
        private void mnuFileExportBMP_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileExportBMP_Click");
            Handle_SaveLabel(true, false);
            CrearBitmapParaConsumo();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
        #endregion
    }
}
