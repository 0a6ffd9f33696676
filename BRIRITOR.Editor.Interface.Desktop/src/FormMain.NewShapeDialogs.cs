/*
 * Creates a new line, frame or circle on the editor canvas from what the user just drew, and opens
 * a properties dialog for it. Each method fills the object with the saved defaults for
 * printability, color, rotation and anchorage, and gives it a starting position scaled by the
 * canvas zoom. It then picks a type-prefixed name not already used by `ctrl`, and turns canvas
 * pixel coordinates into millimetres using the factor 25.4 / 102.25. Next it shows the modal
 * `frmPropertiesBase` and always clears the canvas's pending-draw flags afterwards. Only if the
 * dialog was not left without saving does it register the object with `ctrl`, render it, add it to
 * the canvas, refresh the object tree and select the new item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using System.Drawing.Printing;
using System.Reflection;

using BRIRITOR.Editor.Control;

using GenericCanvas;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using System.Data.SqlClient;
using BRIRITOR.Editor.Persistance;

using System.Drawing.Drawing2D;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using log4net;
using System.Drawing.Imaging;
using BrivoVo;

namespace BRIRITOR.Editor.Interface.Desktop{
    public partial class FormMain : Form{

        /// <summary>
        /// Finishes a line drawn on the canvas. The endpoints come from `canvas.dicLinea`, a string
        /// map with keys posicionInicialX/Y and posicionFinalX/Y. `nuevaLinea` only affects how
        /// those strings are re-read before the millimetre conversion.
        /// </summary>
        private void EnviarAPropiedadesLineAplink(LineAplink objeto, bool nuevaLinea = false)
        {
            // Each method is bracketed by an INI and a FIN debug entry built from the reflected
            // type and method name. The FIN entry is written on both the saved and the cancelled
            // path.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
                
                // An empty saved value means no preference was stored, so the object falls back to
                // printable "Yes".
                if (configuracion.getPrintableGuardada() != string.Empty){objeto.Printable = configuracion.getPrintableGuardada();}
                else{objeto.Printable = "Yes";}

                // The match is on exact, case-sensitive names. Any other non-empty value, such as
                // "red", falls to the default branch and gives Black, the same as an empty
                // setting.
                if (configuracion.getColorGuardada() != string.Empty){
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                             objeto.Color = System.Drawing.Color.Black;
                            break;
                        case "Red":
                            objeto.Color = System.Drawing.Color.Red;
                            break;
                        case "Green":
                            objeto.Color = System.Drawing.Color.Green;
                            break;
                        case "Blue":
                            objeto.Color = System.Drawing.Color.Blue;
                            break;
                        default: 
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                    }
                }
                else { objeto.Color = System.Drawing.Color.Black; }

                // There is no default branch here. A saved value other than "0", "90", "180" or
                // "270", or an empty one, leaves the object's Rotation as it already was.
                if (configuracion.getRotacionGuardada() != string.Empty){
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                             objeto.Rotation = RotationAngle.Rotate_0;
                            break;
                        case "90":
                            objeto.Rotation = RotationAngle.Rotate_90;
                            break;
                        case "180":
                            objeto.Rotation = RotationAngle.Rotate_180;
                            break;
                        case "270":
                            objeto.Rotation = RotationAngle.Rotate_270;
                            break;                       
                    }
                }

                // Anchorage is kept as a string. "1" is the value used when nothing is saved.
                if (configuracion.getAnchorageGuardada() != string.Empty){objeto.Alignment = configuracion.getAnchorageGuardada();}
                else{objeto.Alignment = "1";}

                // Position precedence, lowest to highest: the fixed (5,5), then a free point from
                // the canvas when recolocation is enabled, then the object's own position if both
                // coordinates are strictly positive. A position such as (0, 30) does not count as
                // set.
                float x2 = 5;
                float y2 = 5;

                if (configuracion.getRecolocacionObjetos(""))
                {
                    Point mPoint = canvas.puntoLibreEnCanvas();
                    x2 = mPoint.X;
                    y2 = mPoint.Y;
                }

                if (objeto.PositionX > 0 && objeto.PositionY > 0)
                {
                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);
                }

                // Screen values are divided by the zoom ratio. For example, ZoomPct 200 gives 2.0,
                // so (5,5) becomes (2.5,2.5), while ZoomPct 50 gives 0.5 and doubles them.
                double porcentaje = System.Convert.ToDouble(canvas.ZoomPct)/ System.Convert.ToDouble(100);
                x2 = System.Convert.ToSingle(x2/porcentaje);
                y2 = System.Convert.ToSingle(y2 / porcentaje);

                objeto.PositionX = x2;
                objeto.PositionY = y2;

                // The first guess is the type prefix plus the current count of objects of this
                // type, e.g. three lines gives "Line3".
                int contador = ctrl.contarPorTiposDeObjetos(objeto.GetType());
                objeto.Name = "Line" + contador;

                // If that name is taken, for example after deletions, the search restarts at 0 and
                // takes the lowest free suffix. With Line0 and Line3 existing, the result is
                // "Line1".
                if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                {
                    int q = 0;
                    while (ctrl.ExisteNombreDeObjeto("Line" + q))
                    {
                        q++;
                    }
                    objeto.Name = "Line" + q;
                }
                            
                //Aquí recogo los datos para volver a recrear el objeto tal y como estaba, en el canvas
                objeto.dicLinePorCanvas = canvas.dicLinea;

                // The object keeps a reference to the canvas's current line map. Both the
                // pixel-to-millimetre conversion and the end point are computed only when all four
                // coordinate keys are present. Otherwise the position stays the zoom-scaled one
                // from above.
                if (objeto.dicLinePorCanvas.Count == 4)
                {
                    // When this is a newly drawn line, the four stored strings are re-parsed to
                    // integers and written back as integer strings.
                    if (nuevaLinea == true)
                    {
                        double porcentajeZoomRatio = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);

                        objeto.dicLinePorCanvas["posicionInicialX"] = System.Convert.ToInt32(System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionInicialX"])).ToString();
                        objeto.dicLinePorCanvas["posicionInicialY"] = System.Convert.ToInt32(System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionInicialY"])).ToString();
                        objeto.dicLinePorCanvas["posicionFinalX"] = System.Convert.ToInt32(System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionFinalX"])).ToString();
                        objeto.dicLinePorCanvas["posicionFinalY"] = System.Convert.ToInt32(System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionFinalY"])).ToString();
                    }

                    // `Convert.ToInt32` on a string throws if a stored coordinate is not an
                    // integer, e.g. "12.5".
                    int posicionInicialX = System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionInicialX"]);
                    int posicionInicialY = System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionInicialY"]);
                    int posicionFinalX = System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionFinalX"]);
                    int posicionFinalY = System.Convert.ToInt32(objeto.dicLinePorCanvas["posicionFinalY"]);

                    //Antes no se puede ver la línea, ya que debe rotar de posición y ser más larga y si tiene la misma X o la misma Y,
                    //es que es horizontal o vertical, por lo tanto, no se verá.
                    if (ctrl.getMaquinaNuevaV2())
                    {
                        // On the V2 machine, a start and end with equal X or equal Y get 40 pixels
                        // added to the end coordinate, and the map is updated to match. For
                        // example, start (100,50) and end (100,200) become end (140,200). If both
                        // coordinates are equal, both are extended.
                        if(posicionInicialX == posicionFinalX)
                        {
                            posicionFinalX = posicionFinalX + 40;
                            objeto.dicLinePorCanvas["posicionFinalX"] = posicionFinalX.ToString();
                        }

                        if (posicionInicialY == posicionFinalY)
                        {
                            posicionFinalY = posicionFinalY + 40;
                            objeto.dicLinePorCanvas["posicionFinalY"] = posicionFinalY.ToString();
                        }
                    }

                    // Read from the canvas but not used by the calculations below.
                    Point puntoCuadradito = canvas.puntoInicialCuadrado;

                    //Aquí calculo esta serie de cositas que al final se convierten a milímetros
                    double porcentajeZoom = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
                    // The ruler width (scaled by zoom) is removed to get a pixel offset from the
                    // drawing area, which is then converted with / 102.25 * 25.4. Example at zoom
                    // 100% with a 20 px ruler: (122.25 − 20) / 102.25 * 25.4 = 25.4, which
                    // `Convert.ToInt32` rounds to 25.
                    int posicionXPx = System.Convert.ToInt32((posicionInicialX - (this.canvas.widthDeLaReglaVertical * porcentaje)) / 102.25 * 25.4);
                    int posicionYPx = System.Convert.ToInt32((posicionInicialY - (this.canvas.heightDeLaReglaHorizontal * porcentaje)) / 102.25 * 25.4);

                    // The millimetre value is divided by the zoom ratio again, so it is stored
                    // independent of the current zoom. For example, 25 at 200% gives 12.5.
                    objeto.PositionX = (posicionXPx / porcentajeZoom);
                    objeto.PositionY = (posicionYPx / porcentajeZoom);

                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);

                    // The end point goes through the same ruler offset, millimetre conversion and
                    // zoom division as the start point.
                    int posicionListaXPx = System.Convert.ToInt32((posicionFinalX - (this.canvas.widthDeLaReglaVertical * porcentaje)) / 102.25 * 25.4);
                    int posicionListaYPx = System.Convert.ToInt32((posicionFinalY - (this.canvas.heightDeLaReglaHorizontal * porcentaje)) / 102.25 * 25.4);

                    objeto.posicionXFinal = System.Convert.ToSingle(System.Convert.ToSingle(posicionListaXPx) / porcentajeZoom);
                    objeto.posicionYFinal = System.Convert.ToSingle(System.Convert.ToSingle(posicionListaYPx) / porcentajeZoom);

                    // Direction is 'L' only when the start X in millimetres is strictly less than
                    // the end X. Equal X values, including ones made equal by rounding, give 'R'.
                    if (posicionXPx < posicionListaXPx)
                    {
                        objeto.direccion = 'L';
                    }
                    else
                    {
                        objeto.direccion = 'R';
                    }                    
                }

                // `ShowDialog` blocks until the user closes the properties form. The form receives
                // the same object instance, so its edits apply directly to `objeto`.
                frmPropertiesBase frmPropertiesBase = new frmPropertiesBase(objeto, ctrl);
                frmPropertiesBase.ShowDialog();

                // These canvas drawing-mode flags are cleared whether the dialog was saved or
                // cancelled, so the canvas leaves line-drawing mode in both cases.
                canvas.dibujarLaLinea = false;
                canvas.OrdenDedibujarUnLineaDadoPorElMain = false;

                // Every step below runs only when the dialog was not exited without saving. On
                // cancel, nothing is registered or added to the canvas.
                if (!frmPropertiesBase.salirSinGuardar)
                {
                    // Once accepted, the line's anchorage is forced to "0", whatever default or
                    // dialog value it had.
                    objeto.Alignment = "0";

                    // A Graphics for this form is created and handed to `addListObject`, together
                    // with the object and its field type.
                    Graphics g = this.CreateGraphics();

                    // Runs before registration, so whatever color it assigns is in place when
                    // `ctrl` registers the object and produces its bitmap.
                    setColorObjetoSegunCabezal(objeto);
                    // The returned id is the shared key: it fetches the bitmap from `ctrl` and
                    // identifies the item on the canvas.
                    long id = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Line, true);

                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);

                    objeto.posicionXFinal = System.Convert.ToSingle(objeto.posicionXFinal);
                    objeto.posicionYFinal = System.Convert.ToSingle(objeto.posicionYFinal);

                    Bitmap picture = ctrl.getListObjectsBitmap(id);
                    Color color = Color.Black;
                    // The canvas color is the object's color only when Printable equals "yes",
                    // ignoring case. Any other value is drawn in gray.
                    if (objeto.Printable.ToString().ToLower().Equals("yes"))
                    {
                        color = objeto.Color;
                    }
                    else { color = Color.Gray; }
                    // Lines go through `AddLine`, which takes both endpoints and the line width,
                    // unlike the frame and circle, which use `AddItem` with one position.
                    canvas.AddLine(CanvasItem.FieldTypes.Line, id, picture, x2, y2, objeto.posicionXFinal, objeto.posicionYFinal, objeto.LineWidth, color, AnchorPoint.TopLeft, objeto.Rotation.ToString(), false, false, true, false);
                    // The rotation string is set on the canvas item only if the canvas actually
                    // holds that id after the add.
                    if (canvas.Items.ContainsKey(id) == true)
                    {
                        canvas.Items[id].rotacion = objeto.Rotation.ToString();
                    }

                    refrescarArbolObjetos();

                    // New, empty line state is assigned here. The saved object still refers to the
                    // previous map, so the next drawn line starts clean without changing this one.
                    canvas.dicLinea = new Dictionary<string, string>();
                    canvas.puntoInicialLinea = new Point(0, 0);

                    // Selection is reduced to just the new item before the toolbar buttons are
                    // updated from the selection.
                    canvas.UnselectAllItems();
                    canvas.SelectItem(id);

                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    // Both the form's and the canvas's `bolTeCanvis` flags are set, only on the
                    // saved path.
                    this.bolTeCanvis = true;
                    canvas.bolTeCanvis = true;

                }
                Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            }

        /// <summary>
        /// Finishes a rectangle drawn on the canvas. Its top-left corner is taken from
        /// `canvas.puntoInicialCuadrado` rather than from a coordinate map.
        /// </summary>
        private void EnviarAPropiedadesFrameAplink(FrameAplink objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            
            
                // The defaults are applied exactly as for the line: printable "Yes", color by
                // exact name otherwise Black, rotation only for the four listed angles, and
                // anchorage "1".
                if (configuracion.getPrintableGuardada() != string.Empty){objeto.Printable = configuracion.getPrintableGuardada();}
                else{objeto.Printable = "Yes";}

                if (configuracion.getColorGuardada() != string.Empty){
                        switch (configuracion.getColorGuardada())
                        {
                            case "Black":
                                 objeto.Color = System.Drawing.Color.Black;
                                break;
                            case "Red":
                                objeto.Color = System.Drawing.Color.Red;
                                break;
                            case "Green":
                                objeto.Color = System.Drawing.Color.Green;
                                break;
                            case "Blue":
                                objeto.Color = System.Drawing.Color.Blue;
                                break;
                            default: 
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                        }
                    }
                else { objeto.Color = System.Drawing.Color.Black; }

                if (configuracion.getRotacionGuardada() != string.Empty){
                        switch (configuracion.getRotacionGuardada())
                        {
                            case "0":
                                    objeto.Rotation = RotationAngle.Rotate_0;
                                break;
                            case "90":
                                objeto.Rotation = RotationAngle.Rotate_90;
                                break;
                            case "180":
                                objeto.Rotation = RotationAngle.Rotate_180;
                                break;
                            case "270":
                                objeto.Rotation = RotationAngle.Rotate_270;
                                break;
                        }
                  }

                if (configuracion.getAnchorageGuardada() != string.Empty){objeto.Alignment = configuracion.getAnchorageGuardada();}
                else{objeto.Alignment = "1";}

                float x2 = 5;
                float y2 = 5;

                if (configuracion.getRecolocacionObjetos(""))
                {
                    Point mPoint = canvas.puntoLibreEnCanvas();
                    x2 = mPoint.X;
                    y2 = mPoint.Y;
                }

                // A position is kept only when both X and Y are strictly positive. It is then
                // divided by the zoom ratio like the line's.
                if (objeto.PositionX > 0 && objeto.PositionY > 0)
                {
                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);
                }

                double porcentaje = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
                x2 = System.Convert.ToSingle(x2/porcentaje);
                y2 = System.Convert.ToSingle(y2 / porcentaje);

                objeto.PositionX = x2;
                objeto.PositionY = y2;

                // Names follow the line's rule with the prefix "Frame": the count first, then the
                // lowest free suffix from 0 if that name is taken.
                int contador = ctrl.contarPorTiposDeObjetos(objeto.GetType());
                objeto.Name = "Frame" + contador;

                if (this.ctrl.ExisteNombreDeObjeto(objeto.Name))
                {
                    int q = 0;
                    while (ctrl.ExisteNombreDeObjeto("Frame" + q))
                    {
                        q++;
                    }
                    objeto.Name = "Frame" + q;
                }

                //Aquí recogo los datos para volver a recrear el objeto tal y como estaba, en el canvas
                objeto.dicCuadradPorCanvas = canvas.dicCuadrado;

                // The frame's stored position is taken from the converted corner point. Example at
                // zoom 100% with a 20 px ruler: a corner at X 122.25 gives (122.25 − 20) / 102.25
                // * 25.4 = 25.4, so 25.
                Point puntoCuadradito = canvas.puntoInicialCuadrado;

                //Aquí calculo esta serie de cositas que al final se convierten a milímetros
                int posicionXPx = System.Convert.ToInt32((puntoCuadradito.X - (this.canvas.widthDeLaReglaVertical * porcentaje)) / 102.25 * 25.4);
                int posicionYPx = System.Convert.ToInt32((puntoCuadradito.Y - (this.canvas.heightDeLaReglaHorizontal * porcentaje)) / 102.25 * 25.4);

                // Unlike the line, these millimetre values are not divided by the zoom ratio again
                // before being stored.
                x2 = System.Convert.ToSingle(posicionXPx);
                y2 = System.Convert.ToSingle(posicionYPx);

                objeto.PositionX = x2;
                objeto.PositionY = y2;

                // Same modal properties dialog as the line, working directly on this frame
                // instance.
                frmPropertiesBase frmPropertiesBase = new frmPropertiesBase(objeto, ctrl);
                frmPropertiesBase.ShowDialog();

                // The rectangle-drawing flags are cleared on both the saved and the cancelled
                // path.
                canvas.dibujarElCuadrado = false;
                canvas.OrdenDedibujarUnCuadradoDadoPorElMain = false;

                if (!frmPropertiesBase.salirSinGuardar)
                {
                    // On save, the object's coordinate map is replaced with a new empty dictionary
                    // before registration.
                    objeto.dicCuadradPorCanvas = new Dictionary<string, string>();

                    Graphics g = this.CreateGraphics();

                    setColorObjetoSegunCabezal(objeto);
                    // Registration uses the Frame field type. The id returned keys both the bitmap
                    // and the canvas item.
                    long id = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Frame, true);

                    Bitmap picture = ctrl.getListObjectsBitmap(id);

                    // If the canvas rectangle map is empty, it gets posicionX and posicionY of
                    // "5". The map is replaced a few steps below.
                    if (canvas.dicCuadrado.Count == 0)
                    {
                        canvas.dicCuadrado.Add("posicionX", "5");
                        canvas.dicCuadrado.Add("posicionY", "5");
                    }

                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);

                    // Frames and circles are placed with `AddItem` using the stored position,
                    // anchorage string, rotation and field type.
                    canvas.AddItem(id, picture, x2, y2, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Frame);
                    if (canvas.Items.ContainsKey(id) == true)
                    {
                        canvas.Items[id].rotacion = objeto.Rotation.ToString();
                    }

                    refrescarArbolObjetos();

                    // The rectangle map and start corner are reset, so the next rectangle starts
                    // from empty state.
                    canvas.dicCuadrado = new Dictionary<string, string>();
                    canvas.puntoInicialCuadrado = new Point(0, 0);

                    canvas.UnselectAllItems();
                    canvas.SelectItem(id);

                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    this.bolTeCanvis = true;
                    canvas.bolTeCanvis = true;

                }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Finishes an ellipse drawn on the canvas. Its size comes from the corner handles of the
        /// canvas resize box, and both width and height are converted to millimetres.
        /// </summary>
        private void EnviarAPropiedadesCercleAplink(CercleAplink objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            
                // The defaults are applied exactly as for the line and frame.
                if (configuracion.getPrintableGuardada() != string.Empty){objeto.Printable = configuracion.getPrintableGuardada();}
                else{objeto.Printable = "Yes";}

                if (configuracion.getColorGuardada() != string.Empty){
                        switch (configuracion.getColorGuardada())
                        {
                            case "Black":
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                            case "Red":
                                objeto.Color = System.Drawing.Color.Red;
                                break;
                            case "Green":
                                objeto.Color = System.Drawing.Color.Green;
                                break;
                            case "Blue":
                                objeto.Color = System.Drawing.Color.Blue;
                                break;
                            default:
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                        }
                    }
                else { objeto.Color = System.Drawing.Color.Black; }

                if (configuracion.getRotacionGuardada() != string.Empty){
                        switch (configuracion.getRotacionGuardada())
                        {
                            case "0":
                                    objeto.Rotation = RotationAngle.Rotate_0;
                                break;
                            case "90":
                                objeto.Rotation = RotationAngle.Rotate_90;
                                break;
                            case "180":
                                objeto.Rotation = RotationAngle.Rotate_180;
                                break;
                            case "270":
                                objeto.Rotation = RotationAngle.Rotate_270;
                                break;
                        }
                  }

                if (configuracion.getAnchorageGuardada() != string.Empty){objeto.Alignment = configuracion.getAnchorageGuardada();}
                else{objeto.Alignment = "1";}

                float x2 = 5;
                float y2 = 5;

                if (configuracion.getRecolocacionObjetos(""))
                {
                    Point mPoint = canvas.puntoLibreEnCanvas();
                    x2 = mPoint.X;
                    y2 = mPoint.Y;
                }

                if (objeto.PositionX > 0 && objeto.PositionY > 0)
                {
                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);
                }

                double porcentaje = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
                x2 = System.Convert.ToSingle(x2/porcentaje);
                y2 = System.Convert.ToSingle(y2 / porcentaje);

                objeto.PositionX = x2;
                objeto.PositionY = y2;

                // Names follow the same rule with the prefix "Circle".
                int contador = ctrl.contarPorTiposDeObjetos(objeto.GetType());
                objeto.Name = "Circle" + contador;

                if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                {
                    int q = 0;
                    while (ctrl.ExisteNombreDeObjeto("Circle" + q))
                    {
                        q++;
                    }
                    objeto.Name = "Circle" + q;
                }

                //Aquí recogo los datos para volver a recrear el objeto tal y como estaba, en el canvas
                objeto.dicCirculoPorCanvas = canvas.dicCirculo;
                // Size is derived only when the circle has no width yet. An existing non-zero
                // width is kept and only converted below.
                if (objeto.CercleWidth == 0)
                {
                    // Handle positions are used only when there are exactly four. If their count
                    // is not four, or the map is null, the fixed default size is used instead.
                    if (canvas.diccuadraditosParaRedimensionar != null && canvas.diccuadraditosParaRedimensionar.Count == 4)
                    {
                        if (canvas.diccuadraditosParaRedimensionar.ContainsKey(1) && canvas.diccuadraditosParaRedimensionar.ContainsKey(3) && canvas.diccuadraditosParaRedimensionar.ContainsKey(4))
                        {
                            // Width is the X gap between handles 1 and 3, and height is the Y gap
                            // between handles 3 and 4. If four handles exist but one of keys 1, 3
                            // or 4 is missing, both stay unchanged.
                            objeto.CercleWidth = (canvas.diccuadraditosParaRedimensionar[1].X - canvas.diccuadraditosParaRedimensionar[3].X);
                            objeto.CercleHeight = (canvas.diccuadraditosParaRedimensionar[3].Y - canvas.diccuadraditosParaRedimensionar[4].Y);
                        }

                        // The handles can be in either order, so negative differences are made
                        // positive. For example, 80 − 200 = −120 becomes 120.
                        if (objeto.CercleWidth < 0)
                        {
                            objeto.CercleWidth = objeto.CercleWidth * -1;
                        }

                        if (objeto.CercleHeight < 0)
                        {
                            objeto.CercleHeight = objeto.CercleHeight * -1;
                        }
                    }
                    else
                    {
                        // Through the conversion below, this default gives 201.2795275590551 *
                        // 25.4 / 102.25 = 50.00, so a circle without handles starts at 50 by 50.
                        objeto.CercleWidth = 201.2795275590551;
                        objeto.CercleHeight = 201.2795275590551;
                    }
                }

                // The pixel size is converted to millimetres and rounded to two decimals through
                // decimal. For example, 102.25 px gives 25.40.
                decimal calculoCircle = System.Convert.ToDecimal(objeto.CercleWidth * 25.4 / 102.25);
                objeto.CercleWidth = System.Convert.ToDouble(Decimal.Round(calculoCircle, 2));

                decimal calculoCircle2 = System.Convert.ToDecimal(objeto.CercleHeight * 25.4 / 102.25);
                objeto.CercleHeight = System.Convert.ToDouble(Decimal.Round(calculoCircle2, 2));

                // The position is shifted up and left by the full millimetre width and height,
                // which puts its origin one full size above and to the left of the point computed
                // earlier.
                objeto.PositionX = objeto.PositionX - objeto.CercleWidth;
                objeto.PositionY = objeto.PositionY - objeto.CercleHeight;


                // Same modal properties dialog, working directly on this circle instance.
                frmPropertiesBase frmPropertiesBase = new frmPropertiesBase(objeto, ctrl);
                frmPropertiesBase.ShowDialog();

                // The circle-drawing flags are cleared on both the saved and the cancelled path.
                canvas.dibujarElCirculo = false;
                canvas.OrdenDedibujarUnCirculoDadoPorElMain = false;

                if (!frmPropertiesBase.salirSinGuardar)
                {
                    objeto.dicCirculoPorCanvas = new Dictionary<string, string>();

                    // On save, the canvas is told to paint its corner squares again before the new
                    // item is added.
                    canvas.pintarCuadraditosEnLasEsquinas = true;

                    Graphics g = this.CreateGraphics();

                    setColorObjetoSegunCabezal(objeto);
                    // Registration uses the Cercle field type, and the id returned keys the bitmap
                    // and the canvas item.
                    long id = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Cercle, true);
                    Bitmap picture = ctrl.getListObjectsBitmap(id);

                    // As with the frame, an empty circle map gets posicionX and posicionY of "5"
                    // before it is replaced.
                    if (canvas.dicCirculo.Count == 0)
                    {
                        canvas.dicCirculo.Add("posicionX", "5");
                        canvas.dicCirculo.Add("posicionY", "5");
                    }

                    x2 = System.Convert.ToSingle(objeto.PositionX);
                    y2 = System.Convert.ToSingle(objeto.PositionY);

                    // The circle is placed at its shifted top-left position with its anchorage and
                    // rotation.
                    canvas.AddItem(id, picture, x2, y2, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Cercle);
                    if (canvas.Items.ContainsKey(id) == true)
                    {
                        canvas.Items[id].rotacion = objeto.Rotation.ToString();
                    }

                    refrescarArbolObjetos();

                    // The circle map and start point are reset, so the next circle starts from
                    // empty state.
                    canvas.dicCirculo = new Dictionary<string, string>();
                    canvas.puntoInicialCirculo = new Point(0, 0);

                    canvas.UnselectAllItems();
                    canvas.SelectItem(id);

                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    this.bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            // The FIN entry is written on both the saved and the cancelled path.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
