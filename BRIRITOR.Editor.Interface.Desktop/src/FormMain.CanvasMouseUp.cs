/*
 * Finishes a mouse drag on the editor canvas. When the released object is a frame, circle, line or
 * multiline text being resized by one of its handles, the geometry the canvas reports is scaled by
 * 25.4/102.25, divided by the zoom factor and written back to the domain object. Handle-specific
 * clamps read canvas.diccuadraditosParaRedimensionar, keyed by handle number, to pull a coordinate
 * back to a fixed offset from handle 1 or 2. Each matching branch then deletes the object from the
 * controller list and the canvas, re-adds it through ctrl.addListObject to get a new id and
 * bitmap, and puts that bitmap back on the canvas. It then selects the new item and resets the
 * canvas drag flags and dictionaries for the next click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region Canvas Events

        /// <summary>
        /// X and Y are the released item's position and width and height its size, as the canvas
        /// reports them; idObject is the item's id. The branches are separate if tests on the
        /// object's type. An object that matches none of them, or a shape released without the
        /// matching handle flag, only reaches the exit log line at the end.
        /// </summary>
        private void canvas_MouseUp(float X, float Y, float width, float height, long idObject)
        {
            Log.Info("canvas_MouseUp");
            // The frame branch needs three things: the object is a FrameAplink, the canvas
            // recorded a click on a resize handle (clicEnUnCuadradito), and the id is not
            // negative. The handle number the canvas stored in idEnUnCuadradito then selects the
            // case below.
            if (ctrl.getColeccionDeObjetos().getObject(idObject) is		FrameAplink &&
                canvas.clicEnUnCuadradito && idObject > -1)
            {
                // Xcuadradito and Ycuadradito hold the pointer scaled by 102.25/25.4, the inverse
                // of the scaling applied to positions below, and are compared with the handle
                // points. X = 50 gives 50 × 102.25 / 25.4 ≈ 201.28.
                float Xcuadradito = Convert.ToSingle(((X) * 102.25) / 25.4);
                float Ycuadradito = Convert.ToSingle(((Y) * 102.25) / 25.4);

                // The type test in the condition above guarantees this cast succeeds. The frame is
                // changed in place here and re-added further down.
                FrameAplink mycuadradito = (FrameAplink)ctrl.getColeccionDeObjetos().getObject(idObject);

                // Both sizes start at 100, but each of the four cases overwrites them from width
                // and height before they are stored.
                Double Obj_Ancho = 100;
                Double Obj_Alto = 100;

                // The switch has no default. A handle number outside 1 to 4 leaves the frame's
                // position and size as they were, and the frame is still removed and re-added
                // below.
                switch (canvas.idEnUnCuadradito)
                {
                    case 1:
                        {
                            // Handle 1 clamp: if the pointer is below handle 2's Y, Y is pulled
                            // back to 10 units above handle 2 before scaling. With handle 2 at Y =
                            // 300, Y becomes (300 - 10) × 25.4 / 102.25 ≈ 72.04.
                            if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                            {
                                Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[2].Y - 10) * 25.4) / 102.25);
                            }

                            // Dividing by sngZoomFactor stores the position as it would be at zoom
                            // 1. At zoom 2, X = 80 is stored as 40.
                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;


                            // Sizes go through the same 25.4/102.25 scaling before the zoom
                            // division. A width of 200 gives about 49.68, stored as 24.84 at zoom
                            // 2.
                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.FrameHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.FrameWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                    case 2:
                        {
                            // Handle 2 only ever changes Y. Three pointer regions trigger the
                            // change: right of handle 2 and below handle 1, left of handle 2 and
                            // below handle 2, and left of handle 1 and above handle 2.
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[2].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[1].Y)
                                {
                                    // In each region Y becomes handle 1's Y scaled by 25.4/102.25,
                                    // minus 8. Handle 1 at Y = 120 gives 120 × 25.4 / 102.25 - 8 ≈
                                    // 21.81.
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[2].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                {
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }
                            // A later test can match after an earlier one, but all three assign
                            // the same value, so the order of the tests does not change the
                            // result.
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[1].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[2].Y)
                                {
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }

                            // For handle 2, X keeps the dragged value; only Y may have been
                            // replaced above.
                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.FrameHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.FrameWidth = (Obj_Ancho / canvas.sngZoomFactor);
                            break;
                        }
                    case 3:
                        {
                            // Handle 3 only ever changes X. The four tests cover the four diagonal
                            // directions around handle 3's point, so X is replaced whenever the
                            // pointer differs from that point on both axes. A pointer exactly
                            // level with handle 3 on either axis keeps the dragged X.
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    // The replacement is handle 1's X scaled by 25.4/102.25, minus
                                    // 8. Handle 1 at X = 200 gives 200 × 25.4 / 102.25 - 8 ≈
                                    // 41.68.
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }


                            // For handle 3, Y is never changed, so the dragged Y is stored divided
                            // by the zoom factor.
                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.FrameHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.FrameWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                    case 4:
                        {
                            // Handle 4 does not look at the pointer position at all. X and Y both
                            // come from handle 1, scaled and moved back 8. Handle 1 at (400, 120)
                            // gives about (91.36, 21.81), stored as (45.68, 10.90) at zoom 2.
                            X = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].X) * 25.4) / 102.25);
                            Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].Y) * 25.4) / 102.25);
                            X = X - 8;
                            Y = Y - 8;
                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            // For handle 4 only the size follows the drag, with the same scaling
                            // and zoom division as the other cases.
                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.FrameHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.FrameWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                }

                // The frame is removed from the controller's list by its order id and from the
                // canvas, and then re-added below. This rebuilds its bitmap from the new geometry.
                ctrl.deleteObjectToList(mycuadradito.intIdOrden);
                canvas.RemoveItem(idObject, true); //remove and dispose
                // dicCuadradPorCanvas gets a new, empty dictionary, so none of its earlier entries
                // go along with the re-added frame.
                mycuadradito.dicCuadradPorCanvas = new System.Collections.Generic.Dictionary<string, string>();

                // The colour from setColorObjetoSegunCabezal is set on the frame before
                // addListObject receives it, together with the form's Graphics and the Frame field
                // type.
                Graphics g = CreateGraphics();
                setColorObjetoSegunCabezal(mycuadradito);

                // addListObject returns a new id. From here on that id, not idObject, names the
                // frame, both for getListObjectsBitmap and for the canvas item.
                long idCanvasItem = ctrl.addListObject(mycuadradito,
                    g, ctrlPrincipal.FieldTypes.Frame, true);

                Bitmap bmp = ctrl.getListObjectsBitmap(idCanvasItem);
                // The new canvas item is placed at the frame's stored position, which is already
                // divided by the zoom factor and is converted to float for the call.
                canvas.AddItem(idCanvasItem, bmp, Convert.ToSingle(mycuadradito.PositionX),
                    Convert.ToSingle(mycuadradito.PositionY),
                    mycuadradito.Alignment, mycuadradito.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Frame, false, false, false);

                ////////https://stackoverflow.com/questions/3099042/system-collections-generic-dictionary-clear-vs-new-dictionarystring-string
                canvas.dicCuadrado = new System.Collections.Generic.Dictionary<string, string>();
                // The rectangle drag state is reset: dicCuadrado was given a fresh dictionary on
                // the line above, and the start point returns to (0, 0).
                canvas.puntoInicialCuadrado = new Point(0, 0);
                // Selection is cleared and set to the new id, so the buttons chosen by
                // VerBotonesSegunObjeto follow the re-added frame and not the removed item.
                canvas.UnselectAllItems();
                canvas.SelectItem(idCanvasItem);
                VerBotonesSegunObjeto(canvas.SelectedObjects);

                // bolTeCanvis is set on both the form and the canvas. Clearing clicEnUnCuadradito
                // keeps a later mouse-up out of this resize path until a handle is clicked again.
                // idFrameSeleccionado returns to -1.
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
                canvas.clicEnUnCuadradito = false;
                canvas.idFrameSeleccionado = -1;

            }

            // The circle branch follows the frame branch handle by handle, and positions and sizes
            // are also divided by the zoom factor.
            if (ctrl.getColeccionDeObjetos().getObject(idObject) is CercleAplink &&
                canvas.clicEnUnCuadradito && idObject > -1)
            {
                // The pointer is scaled by 102.25/25.4 for the handle comparisons, exactly as for
                // frames.
                float Xcuadradito = Convert.ToSingle(((X) * 102.25) / 25.4);
                float Ycuadradito = Convert.ToSingle(((Y) * 102.25) / 25.4);

                // The object is cast to CercleAplink and changed in place; the branch condition
                // already checked its type.
                CercleAplink mycuadradito = (CercleAplink)ctrl.getColeccionDeObjetos().getObject(idObject);

                Double Obj_Ancho = 100;
                Double Obj_Alto = 100;

                // Without a default case, a handle number other than 1 to 4 leaves the circle's
                // geometry unchanged, and the circle is still re-added below.
                switch (canvas.idEnUnCuadradito)
                {
                    case 1:
                        {
                            // Handle 1 clamp for circles: with handle 2 at Y = 500, Y becomes (500
                            // - 10) × 25.4 / 102.25 ≈ 121.72.
                            if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                            {
                                Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[2].Y - 10) * 25.4) / 102.25);
                            }

                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;


                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            // CercleHeight and CercleWidth take the values that the frame branch
                            // writes to FrameHeight and FrameWidth.
                            mycuadradito.CercleHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.CercleWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                    case 2:
                        {
                            // Handle 2 replaces only Y, using handle 1's scaled Y minus 8, in the
                            // same three pointer regions as for frames.
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[2].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[1].Y)
                                {
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[2].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                {
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[1].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[2].Y)
                                {
                                    Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                    Y = Y - 8;
                                }
                            }

                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.CercleHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.CercleWidth = (Obj_Ancho / canvas.sngZoomFactor);
                            break;
                        }
                    case 3:
                        {
                            // Handle 3 replaces only X, using handle 1's scaled X minus 8,
                            // whenever the pointer is diagonal to handle 3.
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }
                            if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                            {
                                if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                {
                                    X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                    X = X - 8;
                                }
                            }


                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.CercleHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.CercleWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                    case 4:
                        {
                            // Handle 4 takes both coordinates from handle 1. Handle 1 at (80, 60)
                            // gives about (11.87, 6.90) at zoom 1.
                            X = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].X) * 25.4) / 102.25);
                            Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].Y) * 25.4) / 102.25);
                            X = X - 8;
                            Y = Y - 8;
                            mycuadradito.PositionX = X / canvas.sngZoomFactor;
                            mycuadradito.PositionY = Y / canvas.sngZoomFactor;

                            Obj_Ancho = width * 25.4 / 102.25;
                            Obj_Alto = height * 25.4 / 102.25;

                            mycuadradito.CercleHeight = Obj_Alto / canvas.sngZoomFactor;
                            mycuadradito.CercleWidth = (Obj_Ancho / canvas.sngZoomFactor);

                            break;
                        }
                }

                // The circle leaves the controller list and the canvas before it is re-added with
                // its new geometry.
                ctrl.deleteObjectToList(mycuadradito.intIdOrden);
                canvas.RemoveItem(idObject, true); //remove and dispose
                // For circles, the per-canvas dictionary that gets replaced is
                // dicCirculoPorCanvas.
                mycuadradito.dicCirculoPorCanvas = new System.Collections.Generic.Dictionary<string, string>();

                Graphics g = CreateGraphics();
                setColorObjetoSegunCabezal(mycuadradito);

                // The circle is re-added with the Cercle field type, and the same type is given to
                // the canvas item below.
                long idCanvasItem = ctrl.addListObject(mycuadradito,
                    g, ctrlPrincipal.FieldTypes.Cercle, true);

                Bitmap bmp = ctrl.getListObjectsBitmap(idCanvasItem);
                canvas.AddItem(idCanvasItem, bmp, Convert.ToSingle(mycuadradito.PositionX),
                    Convert.ToSingle(mycuadradito.PositionY),
                    mycuadradito.Alignment, mycuadradito.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Cercle, false, false, false);

                // Unlike the frame branch, the circle branch refreshes the object tree once the
                // canvas item is in place.
                refrescarArbolObjetos();

                ////////https://stackoverflow.com/questions/3099042/system-collections-generic-dictionary-clear-vs-new-dictionarystring-string
                canvas.dicCuadrado = new System.Collections.Generic.Dictionary<string, string>();
                // The rectangle drag state, selection and flags are reset exactly as at the end of
                // the frame branch.
                canvas.puntoInicialCuadrado = new Point(0, 0);
                canvas.UnselectAllItems();
                canvas.SelectItem(idCanvasItem);
                VerBotonesSegunObjeto(canvas.SelectedObjects);

                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
                canvas.clicEnUnCuadradito = false;
                canvas.idFrameSeleccionado = -1;

            }

            // Lines use their own handle flag, clicEnUnCuadraditoLinea. Their geometry is a start
            // point (PositionX, PositionY), an end point (posicionXFinal, posicionYFinal) and
            // LineLength.
            if (ctrl.getColeccionDeObjetos().getObject(idObject) is LineAplink &&
                canvas.clicEnUnCuadraditoLinea && idObject > -1)
            {
                // The two offsets are 32 and 41 scaled by 25.4/102.25, about 7.95 and 10.18. Only
                // the newer-machine path below uses them.
                float flotadorMarco = Convert.ToSingle(32 * 25.4 / 102.25);
                float flotadorMarcoAltura = Convert.ToSingle(41 * 25.4 / 102.25);

                // Here the pointer and size are scaled by 25.4/102.25, unlike the frame branch. On
                // the older-machine path all four values are recomputed from the stored line
                // before they are used.
                float Xcuadradito = Convert.ToSingle(((X) * 25.4) / 102.25);
                float Ycuadradito = Convert.ToSingle(((Y) * 25.4) / 102.25);

                float wcuadradito = Convert.ToSingle(((width) * 25.4) / 102.25);
                float hcuadradito = Convert.ToSingle(((height) * 25.4) / 102.25);

                LineAplink mycuadradito = (LineAplink)ctrl.getColeccionDeObjetos().getObject(idObject);
                // idMaquina is 1 unless ctrl.getMaquinaNuevaV2() returns true, which makes it 2.
                // It decides the geometry path, whether LineLength is first set from the X extent,
                // and how dicLinePorCanvas is filled.
                int idMaquina = 1;

                if (ctrl.getMaquinaNuevaV2())
                {
                    idMaquina = 2;
                }

                if (idMaquina == 2)
                {
                    // In the newer-machine path the offsets are taken off after the conversion to
                    // millimetres. X = 200 px gives 200 × 25.4 / 102.25 - 7.95 ≈ 41.73 mm.
                    Xcuadradito = Convert.ToSingle(((X) * 25.4) / 102.25 - flotadorMarco); ;
                    // Y and height take off the 41-based offset, while X and width take off the
                    // 32-based one. Y = 200 gives 200 × 25.4 / 102.25 - 10.18 ≈ 39.50.
                    Ycuadradito = Convert.ToSingle(((Y) * 25.4) / 102.25 - flotadorMarcoAltura);

                    wcuadradito = Convert.ToSingle(((width) * 25.4) / 102.25 - flotadorMarco);
                    hcuadradito = Convert.ToSingle(((height) * 25.4) / 102.25 - flotadorMarcoAltura);
                }
                else
                {
                    float aux = 0;

                    // The older path first orders the stored points so that the start is not
                    // greater than the end on either axis. A line stored from X = 50 to X = 20
                    // becomes 20 to 50.
                    if (mycuadradito.PositionX > mycuadradito.posicionXFinal)
                    {
                        aux = Convert.ToSingle(mycuadradito.PositionX);
                        mycuadradito.PositionX = mycuadradito.posicionXFinal;
                        mycuadradito.posicionXFinal = aux;
                    }
                    if (mycuadradito.PositionY > mycuadradito.posicionYFinal)
                    {
                        aux = Convert.ToSingle(mycuadradito.PositionY);
                        mycuadradito.PositionY = mycuadradito.posicionYFinal;
                        mycuadradito.posicionYFinal = aux;
                    }
                    // The ordered stored points are scaled by 102.25/25.4. Only the Rotate_270
                    // case below reads these values as they stand; the other rotations overwrite
                    // all four from X, Y and width or height.
                    Xcuadradito = Convert.ToSingle(((mycuadradito.PositionX) * 102.25) / 25.4);
                    Ycuadradito = Convert.ToSingle(((mycuadradito.PositionY) * 102.25) / 25.4);

                    wcuadradito = Convert.ToSingle(((mycuadradito.posicionXFinal) * 102.25) / 25.4); ;
                    hcuadradito = Convert.ToSingle(((mycuadradito.posicionYFinal) * 102.25) / 25.4);

                    // For Rotate_0 the start is (X, Y), and the end stays on the same Y at X + (X
                    // - width), with the difference rounded by Convert.ToInt32. X = 100 and width
                    // = 40 give an end X of 160.
                    if (mycuadradito.Rotation == RotationAngle.Rotate_0)
                    {
                        Int32 aux8 = Convert.ToInt32(X - width);
                        hcuadradito = Y;
                        Ycuadradito = Y;
                        wcuadradito = X + aux8;
                        Xcuadradito = X;
                    }
                    // For Rotate_90 the end keeps X and moves to Y plus the rounded difference
                    // (height - Y). Y = 30 and height = 90.4 give an end Y of 30 + 60 = 90.
                    if (mycuadradito.Rotation == RotationAngle.Rotate_90)
                    {
                        Int32 aux8 = Convert.ToInt32(height - Y);
                        hcuadradito = Y + aux8;
                        Ycuadradito = Y;
                        wcuadradito = X;
                        Xcuadradito = X;
                    }
                    // Rotate_180 sets the same start and end as Rotate_0.
                    if (mycuadradito.Rotation == RotationAngle.Rotate_180)
                    {
                        Int32 aux8 = Convert.ToInt32(X - width);
                        hcuadradito = Y;
                        Ycuadradito = Y;
                        wcuadradito = X + aux8;
                        Xcuadradito = X;
                    }
                    // For Rotate_270 only the end Y changes: it becomes the start Y plus their
                    // rounded difference, and that difference is also written to LineLength.
                    if (mycuadradito.Rotation == RotationAngle.Rotate_270)
                    {
                        Int32 aux8 = Convert.ToInt32(hcuadradito - Ycuadradito);
                        hcuadradito = Ycuadradito + aux8;
                        mycuadradito.LineLength = aux8;
                    }

                    // All four values are then scaled by 25.4/102.25. For Rotate_0, an end X of
                    // 160 becomes about 39.75.
                    wcuadradito = Convert.ToSingle(((wcuadradito) * 25.4) / 102.25);
                    Ycuadradito = Convert.ToSingle(((Ycuadradito) * 25.4) / 102.25);

                    hcuadradito = Convert.ToSingle(((hcuadradito) * 25.4) / 102.25); ;
                    Xcuadradito = Convert.ToSingle(((Xcuadradito) * 25.4) / 102.25);
                }

                // Both machine paths join here. The computed start and end are written to the line
                // without zoom division, because the length calculation below works on them first.
                mycuadradito.PositionX = Xcuadradito;
                mycuadradito.PositionY = Ycuadradito;
                mycuadradito.posicionXFinal = wcuadradito;
                mycuadradito.posicionYFinal = hcuadradito;

                // On the newer-machine path LineLength is first set from the X extent. The switch
                // below then sets it again for each of the four rotation names.
                if (idMaquina == 2)
                {
                    mycuadradito.LineLength = mycuadradito.posicionXFinal - mycuadradito.PositionX;
                }
                // The switch compares the string form of Rotation with the enum member names. Each
                // case measures the extent along that rotation's axis, makes it positive and
                // divides it by the zoom factor.
                switch (mycuadradito.Rotation.ToString())
                {
                    case "Rotate_0":
                        {
                            mycuadradito.LineLength = mycuadradito.posicionXFinal - mycuadradito.PositionX;

                            // The difference is made positive and divided by the zoom factor. At
                            // zoom 2 a difference of -20 or +20 becomes 10.
                            if (mycuadradito.LineLength < 0)
                            {
                                mycuadradito.LineLength = (mycuadradito.LineLength * -1) / canvas.sngZoomFactor;
                            }
                            else
                            {
                                mycuadradito.LineLength = mycuadradito.LineLength / canvas.sngZoomFactor;
                            }
                            break;
                        }
                    case "Rotate_90":
                        {
                            // Rotate_90 measures start Y minus end Y and moves the start X to the
                            // end X. A negative difference keeps Ycuadradito as the start Y;
                            // otherwise the start takes the end Y. Start Y 40 and end Y 10 at zoom
                            // 1 give a length of 30 and a start at (end X, 10).
                            mycuadradito.LineLength = mycuadradito.PositionY - mycuadradito.posicionYFinal;

                            if (mycuadradito.LineLength < 0)
                            {
                                mycuadradito.LineLength = (mycuadradito.LineLength * -1) / canvas.sngZoomFactor;
                                mycuadradito.PositionX = mycuadradito.posicionXFinal;
                                mycuadradito.PositionY = Ycuadradito;
                            }
                            else
                            {
                                mycuadradito.LineLength = mycuadradito.LineLength / canvas.sngZoomFactor;
                                mycuadradito.PositionX = mycuadradito.posicionXFinal;
                                mycuadradito.PositionY = mycuadradito.posicionYFinal;
                            }
                            break;

                        }
                    case "Rotate_180":
                        {
                            // Rotate_180 measures start X minus end X, the reverse of Rotate_0,
                            // and leaves both points where they are.
                            mycuadradito.LineLength = mycuadradito.PositionX - mycuadradito.posicionXFinal;

                            if (mycuadradito.LineLength < 0)
                            {                                
                                mycuadradito.LineLength = (mycuadradito.LineLength * -1) / canvas.sngZoomFactor;
                            }
                            else
                            {
                                mycuadradito.LineLength = mycuadradito.LineLength / canvas.sngZoomFactor;
                            }
                            break;
                        }
                    case "Rotate_270":
                        {
                            // Rotate_270 measures end Y minus start Y. A negative result moves the
                            // start Y to the end Y before the sign is flipped.
                            mycuadradito.LineLength = mycuadradito.posicionYFinal - mycuadradito.PositionY;

                            if (mycuadradito.LineLength < 0)
                            {
                                mycuadradito.LineLength = (mycuadradito.LineLength * -1) / canvas.sngZoomFactor;
                                mycuadradito.PositionX = mycuadradito.PositionX;
                                mycuadradito.PositionY = mycuadradito.posicionYFinal;
                            }
                            else
                            {
                                mycuadradito.LineLength = mycuadradito.LineLength / canvas.sngZoomFactor;
                            }
                            break;
                        }
                }

                // A length of zero, which occurs when start and end coincide, is replaced by 10
                // times the zoom factor, which is 20 at zoom 2.
                if (mycuadradito.LineLength == 0 || mycuadradito.LineLength < 0)
                {
                    mycuadradito.LineLength = 10 * canvas.sngZoomFactor;
                }

                // The line is removed from the controller list and the canvas. Its end points are
                // then written to a fresh dicLinePorCanvas before it is re-added.
                ctrl.deleteObjectToList(mycuadradito.intIdOrden);
                canvas.RemoveItem(idObject, true); //remove and dispose
                mycuadradito.dicLinePorCanvas = new System.Collections.Generic.Dictionary<string, string>();
                // On the newer-machine path the dictionary holds this method's own arguments:
                // width and height as the end, X and Y as the start. Each is converted with
                // ToString in the current culture. Because the dictionary was just replaced, every
                // key goes through the Add branch.
                if (idMaquina == 2)
                {
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionFinalX", width.ToString());
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionFinalX"] = width.ToString();
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionInicialX", X.ToString());
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionInicialX"] = X.ToString();
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionFinalY", height.ToString());
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionFinalY"] = height.ToString();
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionInicialY", Y.ToString());
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionInicialY"] = Y.ToString();
                    }
                }
                else
                {
                    // On the older path, Rotate_0 and Rotate_180 shift both the start X and the
                    // end X by LineLength. For Rotate_90 and Rotate_270 the values are kept as
                    // they are.
                    if (mycuadradito.Rotation == RotationAngle.Rotate_0 || mycuadradito.Rotation == RotationAngle.Rotate_180)
                    {
                        Xcuadradito = Xcuadradito + Convert.ToSingle(mycuadradito.LineLength);
                        wcuadradito = wcuadradito + Convert.ToSingle(mycuadradito.LineLength);
                    }
                    if (mycuadradito.Rotation == RotationAngle.Rotate_90 || mycuadradito.Rotation == RotationAngle.Rotate_270)
                    {
                        Ycuadradito = Convert.ToSingle(Ycuadradito);
                        hcuadradito = Convert.ToSingle(hcuadradito);
                    }

                    // Each value is scaled back by 102.25/25.4 and stored as a current-culture
                    // string. An end X of 39.75 is stored as about 160.02.
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionFinalX", Convert.ToString(((wcuadradito) * 102.25) / 25.4));
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionFinalX"] = Convert.ToString((wcuadradito * 102.25) / 25.4);
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionInicialX", Convert.ToString(((Xcuadradito) * 102.25) / 25.4));
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionInicialX"] = Convert.ToString((Xcuadradito * 102.25) / 25.4);
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {                        
                        mycuadradito.dicLinePorCanvas.Add("posicionFinalY", Convert.ToString((hcuadradito * 102.25) / 25.4));
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionFinalY"] = Convert.ToString((hcuadradito * 102.25) / 25.4);
                    }
                    if (!mycuadradito.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        mycuadradito.dicLinePorCanvas.Add("posicionInicialY", Convert.ToString((Ycuadradito * 102.25) / 25.4));
                    }
                    else
                    {
                        mycuadradito.dicLinePorCanvas["posicionInicialY"] = Convert.ToString((Ycuadradito * 102.25) / 25.4);
                    }
                }

                // The colour is set first. All four end-point values are then divided by the zoom
                // factor; on the older path this happens after the dictionary received the
                // undivided values.
                Graphics g = CreateGraphics();
                setColorObjetoSegunCabezal(mycuadradito);
                // At zoom 2, a start X of 40 is stored as 20.
                mycuadradito.PositionX = Xcuadradito/canvas.sngZoomFactor;
                mycuadradito.PositionY = Ycuadradito / canvas.sngZoomFactor;
                mycuadradito.posicionXFinal = wcuadradito / canvas.sngZoomFactor;
                mycuadradito.posicionYFinal = hcuadradito / canvas.sngZoomFactor;
                // The line is re-added with the Line field type. As in the other branches, the
                // returned id names the line from here on.
                long idCanvasItem = ctrl.addListObject(mycuadradito,
                    g, ctrlPrincipal.FieldTypes.Line, true);

                Bitmap bmp = ctrl.getListObjectsBitmap(idCanvasItem);
                // Lines that are not printable are drawn grey. Printable's text is lower-cased and
                // compared with "yes", so any casing of yes uses the line's Color, and every other
                // value gives Color.Gray.
                Color aux2 = Color.Gray;
                if (mycuadradito.Printable.ToString().ToLower().Equals("yes"))
                {
                    aux2 = mycuadradito.Color;
                }
                else
                {
                    aux2 = Color.Gray;
                }

                // These offsets use the 41 and 32 factors the other way round from the earlier
                // ones: about 10.18 comes off the X values and about 7.95 off the Y values.
                float flotadorMarcoPosX = Convert.ToSingle(41 * 25.4 / 102.25);
                float flotadorMarcoPosY = Convert.ToSingle(32 * 25.4 / 102.25);

                // Both branches subtract the same offsets, so the result is the same at zoom 1 and
                // at any other zoom. A start X of 20 becomes about 9.82.
                if (canvas.sngZoomFactor == 1)
                {
                    mycuadradito.PositionX = mycuadradito.PositionX - flotadorMarcoPosX;
                    mycuadradito.PositionY = mycuadradito.PositionY - flotadorMarcoPosY;

                    mycuadradito.posicionXFinal = mycuadradito.posicionXFinal - flotadorMarcoPosX;
                    mycuadradito.posicionYFinal = mycuadradito.posicionYFinal - flotadorMarcoPosY;
                }
                else
                {
                    mycuadradito.PositionX = mycuadradito.PositionX - flotadorMarcoPosX;
                    mycuadradito.PositionY = mycuadradito.PositionY - flotadorMarcoPosY;

                    mycuadradito.posicionXFinal = mycuadradito.posicionXFinal - flotadorMarcoPosX;
                    mycuadradito.posicionYFinal = mycuadradito.posicionYFinal - flotadorMarcoPosY;
                }

                // AddLine takes both offset end points, LineWidth, the chosen colour and a
                // middle-centre anchor, where AddItem takes a single position.
                this.canvas.AddLine(GenericCanvas.CanvasItem.FieldTypes.Line, idCanvasItem, bmp, Convert.ToSingle(mycuadradito.PositionX),
                    Convert.ToSingle(mycuadradito.PositionY),
                    mycuadradito.posicionXFinal,
                    mycuadradito.posicionYFinal,
                    mycuadradito.LineWidth,
                    aux2,
                    GenericCanvas.AnchorPoint.MiddleCenter,
                    mycuadradito.Rotation.ToString(), false, false, true, false);
                // The new item's rotacion is set from the name of Rotation only when canvas.Items
                // holds the new id, so a missing entry is skipped and no lookup exception is
                // thrown.
                if (canvas.Items.ContainsKey(idCanvasItem))
                {
                    canvas.Items[idCanvasItem].rotacion = mycuadradito.Rotation.ToString();
                }
                // The object tree is refreshed. The line drag state (dicLinea, puntoInicialLinea)
                // is then reset, and the new line becomes the only selected item.
                refrescarArbolObjetos();

                ////////https://stackoverflow.com/questions/3099042/system-collections-generic-dictionary-clear-vs-new-dictionarystring-string
                canvas.dicLinea = new System.Collections.Generic.Dictionary<string, string>();
                canvas.puntoInicialLinea = new Point(0, 0);
                canvas.UnselectAllItems();
                canvas.SelectItem(idCanvasItem);
                VerBotonesSegunObjeto(canvas.SelectedObjects);

                // clicEnUnCuadraditoLinea and idLineaSeleccionado are the line counterparts of the
                // flags cleared at the end of the frame and circle branches.
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
                canvas.clicEnUnCuadraditoLinea = false;
                canvas.idLineaSeleccionado = -1;
            }

            // Text literals enter this branch whether or not a handle was clicked. Only multiline
            // literals go on to be resized or re-added.
            if (ctrl.getColeccionDeObjetos().getObject(idObject) is TextLiteralAplink)
            {
                //Espacio multilinea
                TextLiteralAplink textlit = (TextLiteralAplink)ctrl.getColeccionDeObjetos().getObject(idObject);
                // Replacing with an empty string removes every occurrence of
                // ctrl.espacioMultilinea, even from text that is not multiline. The marker is
                // removed again before the text is laid out.
                textlit.text = textlit.text.Replace(ctrl.espacioMultilinea, "");
                //Espacio multilinea

                if (((TextLiteralAplink)ctrl.getColeccionDeObjetos().getObject(idObject)).Multilinea)
                {
                    // A multiline text with a handle click is resized. Without a click, the else
                    // branch below only removes it, and it is re-added with its current geometry.
                    if (canvas.clicEnUnCuadradito && idObject > -1)
                    {
                        float Xcuadradito = Convert.ToSingle(((X) * 102.25) / 25.4);
                        float Ycuadradito = Convert.ToSingle(((Y) * 102.25) / 25.4);

                        Double Obj_Ancho = 100;
                        Double Obj_Alto = 100;
                        switch (canvas.idEnUnCuadradito)
                        {
                            case 1:
                                {
                                    // Handle 1 clamp: with handle 2 at Y = 180, Y becomes (180 -
                                    // 10) × 25.4 / 102.25 ≈ 42.23.
                                    if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                    {
                                        Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[2].Y - 10) * 25.4) / 102.25);
                                    }

                                    textlit.PositionX = X / canvas.sngZoomFactor;
                                    textlit.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    // The box size is stored in Multilinea_Alto and
                                    // Multilinea_Ancho, scaled and divided by the zoom factor like
                                    // frame sizes.
                                    textlit.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textlit.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    // For Rotate_90 and Rotate_270, height and width are swapped
                                    // after the zoom division. A drag of width 200 and height 100
                                    // at zoom 1 gives Multilinea_Alto ≈ 49.68 and Multilinea_Ancho
                                    // ≈ 24.84.
                                    if (textlit.Rotation == RotationAngle.Rotate_90 || textlit.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textlit.Multilinea_Alto;

                                        textlit.Multilinea_Alto = textlit.Multilinea_Ancho;
                                        textlit.Multilinea_Ancho = aux;

                                    }

                                    break;
                                }
                            case 2:
                                {
                                    // Handle 2 replaces only Y, with handle 1's scaled Y minus 8,
                                    // in the same three pointer regions as for frames.
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[2].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[1].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[2].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[1].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[2].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }

                                    textlit.PositionX = X / canvas.sngZoomFactor;
                                    textlit.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textlit.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textlit.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textlit.Rotation == RotationAngle.Rotate_90 || textlit.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textlit.Multilinea_Alto;

                                        textlit.Multilinea_Alto = textlit.Multilinea_Ancho;
                                        textlit.Multilinea_Ancho = aux;

                                    }

                                    break;
                                }
                            case 3:
                                {
                                    // Handle 3 replaces only X, with handle 1's scaled X minus 8,
                                    // when the pointer is diagonal to handle 3.
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }

                                    textlit.PositionX = X / canvas.sngZoomFactor;
                                    textlit.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textlit.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textlit.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textlit.Rotation == RotationAngle.Rotate_90 || textlit.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textlit.Multilinea_Alto;

                                        textlit.Multilinea_Alto = textlit.Multilinea_Ancho;
                                        textlit.Multilinea_Ancho = aux;

                                    }
                                    break;
                                }
                            case 4: //cuadradito inferior derecho
                                {
                                    X = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].X) * 25.4) / 102.25);
                                    Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].Y) * 25.4) / 102.25);
                                    X = X - 8;
                                    Y = Y - 8;

                                    // For handle 4 the box size follows the drag, including the
                                    // rotation swap below.
                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textlit.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textlit.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textlit.Rotation == RotationAngle.Rotate_90 || textlit.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textlit.Multilinea_Alto;

                                        textlit.Multilinea_Alto = textlit.Multilinea_Ancho;
                                        textlit.Multilinea_Ancho = aux;

                                    }
                                    break;
                                }
                        }
                        // Once the rotation swap is done, both sizes are converted with
                        // ctrl.MilimetersToPixel102, so the box leaves this block in the units
                        // that method returns.
                        textlit.Multilinea_Alto = ctrl.MilimetersToPixel102(textlit.Multilinea_Alto);
                        textlit.Multilinea_Ancho = ctrl.MilimetersToPixel102(textlit.Multilinea_Ancho);

                        // The text leaves the controller list and the canvas only after its sizes
                        // are final, and its dicCuadradPorCanvas is replaced with an empty
                        // dictionary, as for frames.
                        ctrl.deleteObjectToList(textlit.intIdOrden);
                        canvas.RemoveItem(idObject, true); //remove and dispose
                        textlit.dicCuadradPorCanvas = new System.Collections.Generic.Dictionary<string, string>();

                        Graphics g = CreateGraphics();
                        // The colour is set before the text is laid out in its new box.
                        setColorObjetoSegunCabezal(textlit);
                        //Espacio multilinea
                        textlit.text = textlit.text.Replace(ctrl.espacioMultilinea, "");
                        // With Multilinea_AutoSize false, SepararLineas2 splits the text into
                        // lines again for the new box.
                        if (textlit.Multilinea_AutoSize == false)
                        {
                            textlit.text = SepararLineas2(textlit);
                        }
                        // With Multilinea_AutoSize true, getTamanoLetraMultilineaSegunFrame
                        // computes the font size tamano from the box width, height and
                        // textoDespuesDeAceptarPropiedades. pasteMultilinea then fills the box
                        // with the text.
                        if (textlit.Multilinea_AutoSize == true)
                        {
                            textlit.tamano = ctrl.getTamanoLetraMultilineaSegunFrame(textlit, textlit.Multilinea_Ancho, textlit.Multilinea_Alto, textlit.textoDespuesDeAceptarPropiedades);
                            ctrl.pasteMultilinea(textlit, textlit.text, textlit.Multilinea_Alto, textlit.Multilinea_Ancho);
                        }

                        //Espacio multilinea
                    }
                    else
                    {
                        // Without a handle click, the multiline text is only removed here. It
                        // keeps its position and size and is re-added below like a resized one.
                        ctrl.deleteObjectToList(textlit.intIdOrden);
                        canvas.RemoveItem(idObject, true); //remove and dispose
                    }
                    //Espacio multilinea

                    long idCanvasItem = ctrl.addListObject(textlit, CreateGraphics(),
                        ctrlPrincipal.FieldTypes.FixedText, true);
                    //Espacio multilinea
                    Bitmap bmp = ctrl.getListObjectsBitmap(idCanvasItem);

                    // The handle flag is cleared before the canvas item is added and again in the
                    // reset below.
                    canvas.clicEnUnCuadradito = false;

                    // The text is placed at its stored position. textlit.Multilinea is passed on
                    // to the canvas item, followed by two zero arguments.
                    canvas.AddItem(idCanvasItem, bmp, Convert.ToSingle(textlit.PositionX),
                        Convert.ToSingle(textlit.PositionY),
                        textlit.Alignment, textlit.Rotation.ToString(),
                        GenericCanvas.CanvasItem.FieldTypes.FixedText,
                        false, false, textlit.Multilinea, 0, 0);
                    //Espacio multilinea

                    ////////https://stackoverflow.com/questions/3099042/system-collections-generic-dictionary-clear-vs-new-dictionarystring-string
                    canvas.dicCuadrado = new System.Collections.Generic.Dictionary<string, string>();
                    // The rectangle drag state and the selection are reset as at the end of the
                    // frame branch.
                    canvas.puntoInicialCuadrado = new Point(0, 0);
                    canvas.UnselectAllItems();
                    canvas.SelectItem(idCanvasItem);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    // Both text branches end with RedrawCanvas, which the frame, circle and line
                    // branches do not call.
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                    canvas.clicEnUnCuadradito = false;
                    canvas.idFrameSeleccionado = -1;
                    canvas.RedrawCanvas();
                }
            }

            // Variable texts go through the same steps as text literals. The marker is stripped
            // from every variable text, and only multiline ones are resized or re-added.
            if (ctrl.getColeccionDeObjetos().getObject(idObject) is TextVariableAplink)
            {
                //Espacio multilinea
                TextVariableAplink textVar = (TextVariableAplink)ctrl.getColeccionDeObjetos().getObject(idObject);
                // Every occurrence of ctrl.espacioMultilinea is removed from the variable text
                // before its multiline flag is read.
                textVar.text = textVar.text.Replace(ctrl.espacioMultilinea, "");
                //Espacio multilinea

                if (((TextVariableAplink)ctrl.getColeccionDeObjetos().getObject(idObject)).Multilinea)
                {
                    // The resize path needs a handle click and a non-negative id; otherwise the
                    // else branch below only removes the text before it is re-added.
                    if (canvas.clicEnUnCuadradito && idObject > -1)
                    {
                        float Xcuadradito = Convert.ToSingle(((X) * 102.25) / 25.4);
                        float Ycuadradito = Convert.ToSingle(((Y) * 102.25) / 25.4);

                        Double Obj_Ancho = 100;
                        Double Obj_Alto = 100;
                        switch (canvas.idEnUnCuadradito)
                        {
                            case 1:
                                {
                                    // Handle 1 clamp: with handle 2 at Y = 250, Y becomes (250 -
                                    // 10) × 25.4 / 102.25 ≈ 59.62.
                                    if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                    {
                                        Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[2].Y - 10) * 25.4) / 102.25);
                                    }

                                    textVar.PositionX = X / canvas.sngZoomFactor;
                                    textVar.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textVar.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textVar.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    // Rotated by 90 or 270 degrees, the box's height and width
                                    // swap places, as for text literals.
                                    if (textVar.Rotation == RotationAngle.Rotate_90 || textVar.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textVar.Multilinea_Alto;

                                        textVar.Multilinea_Alto = textVar.Multilinea_Ancho;
                                        textVar.Multilinea_Ancho = aux;

                                    }

                                    break;
                                }
                            case 2:
                                {
                                    // Handle 2 replaces only Y, with handle 1's scaled Y minus 8.
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[2].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[1].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[2].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[2].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[1].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[2].Y)
                                        {
                                            Y = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].Y * 25.4) / 102.25);
                                            Y = Y - 8;
                                        }
                                    }

                                    textVar.PositionX = X / canvas.sngZoomFactor;
                                    textVar.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textVar.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textVar.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textVar.Rotation == RotationAngle.Rotate_90 || textVar.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textVar.Multilinea_Alto;

                                        textVar.Multilinea_Alto = textVar.Multilinea_Ancho;
                                        textVar.Multilinea_Ancho = aux;

                                    }

                                    break;
                                }
                            case 3:
                                {
                                    // Handle 3 replaces only X, with handle 1's scaled X minus 8,
                                    // whenever the pointer is diagonal to handle 3.
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito < canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito < canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }
                                    if (Xcuadradito > canvas.diccuadraditosParaRedimensionar[3].X)
                                    {
                                        if (Ycuadradito > canvas.diccuadraditosParaRedimensionar[3].Y)
                                        {
                                            X = Convert.ToSingle((canvas.diccuadraditosParaRedimensionar[1].X * 25.4) / 102.25);
                                            X = X - 8;
                                        }
                                    }

                                    textVar.PositionX = X / canvas.sngZoomFactor;
                                    textVar.PositionY = Y / canvas.sngZoomFactor;

                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textVar.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textVar.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textVar.Rotation == RotationAngle.Rotate_90 || textVar.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textVar.Multilinea_Alto;

                                        textVar.Multilinea_Alto = textVar.Multilinea_Ancho;
                                        textVar.Multilinea_Ancho = aux;

                                    }
                                    break;
                                }
                            case 4:
                                {
                                    X = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].X) * 25.4) / 102.25);
                                    Y = Convert.ToSingle(((canvas.diccuadraditosParaRedimensionar[1].Y) * 25.4) / 102.25);
                                    X = X - 8;
                                    Y = Y - 8;

                                    // For handle 4 the box size follows the drag and goes through
                                    // the same rotation swap.
                                    Obj_Ancho = width * 25.4 / 102.25;
                                    Obj_Alto = height * 25.4 / 102.25;

                                    textVar.Multilinea_Alto = Obj_Alto / canvas.sngZoomFactor;
                                    textVar.Multilinea_Ancho = Obj_Ancho / canvas.sngZoomFactor;

                                    if (textVar.Rotation == RotationAngle.Rotate_90 || textVar.Rotation == RotationAngle.Rotate_270)
                                    {
                                        Double aux = textVar.Multilinea_Alto;

                                        textVar.Multilinea_Alto = textVar.Multilinea_Ancho;
                                        textVar.Multilinea_Ancho = aux;

                                    }
                                    break;
                                }
                        }
                        // Sizes are converted with MilimetersToPixel102 as for text literals.
                        // Unlike the literal branch, no line splitting or font sizing runs before
                        // the text is re-added.
                        textVar.Multilinea_Alto = ctrl.MilimetersToPixel102(textVar.Multilinea_Alto);
                        textVar.Multilinea_Ancho = ctrl.MilimetersToPixel102(textVar.Multilinea_Ancho);

                        // The variable text is removed from the controller list and the canvas
                        // before it is re-added with the VariableText field type.
                        ctrl.deleteObjectToList(textVar.intIdOrden);
                        canvas.RemoveItem(idObject, true); //remove and dispose

                        Graphics g = CreateGraphics();
                        // The colour is set and the marker stripped once more before re-adding.
                        setColorObjetoSegunCabezal(textVar);
                        //Espacio multilinea
                        textVar.text = textVar.text.Replace(ctrl.espacioMultilinea, "");
                    }
                    else
                    {
                        // Without a handle click the variable text is only removed, keeping its
                        // geometry, and is re-added below.
                        ctrl.deleteObjectToList(textVar.intIdOrden);
                        canvas.RemoveItem(idObject, true); //remove and dispose
                    }
                    //Espacio multilinea
                    long idCanvasItem = ctrl.addListObject(textVar, CreateGraphics(),
                        ctrlPrincipal.FieldTypes.VariableText, true);
                    //Espacio multilinea
                    Bitmap bmp = ctrl.getListObjectsBitmap(idCanvasItem);

                    // The handle flag is cleared before AddItem and again in the reset that
                    // follows.
                    canvas.clicEnUnCuadradito = false;
                    // The canvas item uses the VariableText type and the text's multiline flag,
                    // followed by two zero arguments, as for literals.
                    canvas.AddItem(idCanvasItem, bmp, Convert.ToSingle(textVar.PositionX),
                        Convert.ToSingle(textVar.PositionY),
                        textVar.Alignment, textVar.Rotation.ToString(),
                        GenericCanvas.CanvasItem.FieldTypes.VariableText,
                        false, false, textVar.Multilinea, 0, 0);

                    ////////https://stackoverflow.com/questions/3099042/system-collections-generic-dictionary-clear-vs-new-dictionarystring-string
                    canvas.dicCuadrado = new System.Collections.Generic.Dictionary<string, string>();
                    // The drag state is reset, the re-added variable text is selected, and the
                    // buttons are updated to match it.
                    canvas.puntoInicialCuadrado = new Point(0, 0);
                    canvas.UnselectAllItems();
                    canvas.SelectItem(idCanvasItem);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    // The flags are reset as in the other branches, and the canvas is then
                    // redrawn.
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                    canvas.clicEnUnCuadradito = false;
                    canvas.idFrameSeleccionado = -1;
                    canvas.RedrawCanvas();
                }
            }

            // This exit line runs on every call, whichever branch ran, if any. Reflection supplies
            // the declaring type's full name and the method name.
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion
    }
}
