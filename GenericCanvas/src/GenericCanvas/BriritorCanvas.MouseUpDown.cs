/*
 * Handles mouse presses and releases on the canvas picture box and offers helpers for unit
 * conversion, scrolling and the context menu. On mouse down, the handler hit-tests items, both as
 * boxes and as lines. It then either starts a drag and updates the selection, or advances
 * click-driven state machines that draw rectangles, circles and lines or resize them by their
 * handles. On mouse up, it reports moved items in millimeters through ObjectMove and finished
 * resizes through CanvasMouseUp, then clears the handle state. The two handlers share fields:
 * mouse down sets dragObject, dragX/dragY, idFrameSeleccionado, idLineaSeleccionado, dicCuadrado
 * and dicLinea, and the next mouse up consumes them.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
    namespace GenericCanvas
{
    /// <summary>
    /// A reusable UserControl that displays a canvas containing a collection of graphic objects and supports
    /// zooming and panning.
    /// </summary>
    /// <remarks>
    /// <para>The control is quite generic but is intended to be used to in a print-layout editor application form in
    /// which graphic objects such as text and images represent the computer generated labels and the user can move them
    /// around with the mouse and zoom in and out for greater accuracy.</para>
    /// <para>The graphic objects may be defined using the methods below and the class also exposes methods for editing
    /// the objects and to externally control the zooming and scrolling in terms of percentages.</para>
    /// </remarks>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class BriritorCanvas : UserControl
    {
        #region "EVENTOS DE CLIC"

        /// <summary>
        /// Método que actúa al hacer click y soltar el botón derecho/izquierdo del mouse para cuando se encuentra un item
        /// verificar con el identificador del mismo en el diccionario y a enviar 
        /// las coordenadas de los mismos y lo mueve al lugar donde lo soltamos.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Datos del evento del mouse.</param>
        private void picCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            // DragDropBBDD runs on every mouse up, with null arguments, before any drag or resize
            // state is examined.
            this.DragDropBBDD(null, null);
            // dragObject is set to an item id only by mouse down when a hit item passed the ignore
            // filters. Otherwise it is -1, and no move is reported. No move is reported either
            // when nobody subscribes to ObjectMove.
            if (dragObject >= 0 && ObjectMove != null)
            {
                // The flag is cleared before reporting, so a following click without movement does
                // not report the same move again.
                if (bDragObjectMoved == true)
                {
                    this.bDragObjectMoved = false;

                    Int32 sourceX = 0; Int32 sourceY = 0;
                    Int32 sourceFinalX = 0; Int32 sourceFinalY = 0;
                    // This case covers a canvas that holds at most one item, and that item is the
                    // dragged one. The line and non-line cases read the item's position from
                    // opposite fields.
                    if (this.Items.Count <= 1 && this.Items.ContainsKey(dragObject))
                    {
                        // For a box-like item, the current X/Y is taken as the new position,
                        // together with the stored final point. X/Y is then copied into
                        // sourceX/sourceY, so the stored origin matches where the item was
                        // dropped.
                        if (!Items[dragObject].esLinea)
                        {
                            sourceX = (int)Items[dragObject].X;
                            sourceY = (int)Items[dragObject].Y;
                            sourceFinalX = (int)Items[dragObject].sourceFinalX;
                            sourceFinalY = (int)Items[dragObject].sourceFinalY;
                            // All four values are converted from canvas pixels to millimeters
                            // before the event is raised. The final argument is always true in
                            // every ObjectMove call in this handler.
                            ObjectMove(dragObject, this.PixelToMilimeter(sourceX), this.PixelToMilimeter(sourceY), this.PixelToMilimeter(sourceFinalX), this.PixelToMilimeter(sourceFinalY),true);
                            this.Items[dragObject].sourceX = Items[dragObject].X;
                            this.Items[dragObject].sourceY = Items[dragObject].Y;
                        }
                        else
                        {
                             // For a line, the position lives in sourceX/sourceY, which the handle
                             // code in mouse down writes. That position is reported, and then it
                             // is copied back into X/Y, the reverse direction of the other
                             // branches.
                             sourceX = (int)Items[dragObject].sourceX;
                             sourceY = (int)Items[dragObject].sourceY;
                             sourceFinalX = (int)Items[dragObject].sourceFinalX;
                             sourceFinalY = (int)Items[dragObject].sourceFinalY;
                            ObjectMove(dragObject, this.PixelToMilimeter(sourceX), this.PixelToMilimeter(sourceY), this.PixelToMilimeter(sourceFinalX), this.PixelToMilimeter(sourceFinalY), true);
                            this.Items[dragObject].X = (int)Items[dragObject].sourceX;
                            this.Items[dragObject].Y = (int)Items[dragObject].sourceY;
                        }
                    }
                    else if (lstSelectedObjects.Count == 1 && this.Items.ContainsKey(dragObject))
                    {
                        sourceX = (int)Items[dragObject].X;
                        sourceY = (int)Items[dragObject].Y;
                        sourceFinalX = (int)Items[dragObject].sourceFinalX;
                        sourceFinalY = (int)Items[dragObject].sourceFinalY;
                        ObjectMove(dragObject, this.PixelToMilimeter(sourceX), this.PixelToMilimeter(sourceY), this.PixelToMilimeter(sourceFinalX), this.PixelToMilimeter(sourceFinalY), true);
                        this.Items[dragObject].sourceX = Items[dragObject].X;
                        this.Items[dragObject].sourceY = Items[dragObject].Y;
                    }
                    else
                    {
                        // With several selected items, each selected id is reported with its own
                        // position, so a group dragged together is saved item by item.
                        foreach (long selected in this.lstSelectedObjects)
                        {
                            // The try is inside the loop. An item that cannot be read or reported
                            // is logged, and the remaining selected items are still processed.
                            try
                            {
                                sourceX = (int)Items[selected].X;
                                sourceY = (int)Items[selected].Y;
                                sourceFinalX = (int)Items[selected].sourceFinalX;
                                sourceFinalY = (int)Items[selected].sourceFinalY;
                                ObjectMove(selected, this.PixelToMilimeter(sourceX), this.PixelToMilimeter(sourceY), this.PixelToMilimeter(sourceFinalX), this.PixelToMilimeter(sourceFinalY), true);
                                this.Items[selected].sourceX = Items[selected].X;
                                this.Items[selected].sourceY = Items[selected].Y;
                            }
                            catch (Exception ex)
                            {
                                LogManager.GetLogger(typeof(BriritorCanvas)).Error(ex.Message, ex);
                            }
                        }
                    }
                        
                }
            }
            // The drag ends in both branches: dragObject returns to -1 so the next mouse up
            // reports nothing until mouse down grabs an item again.
            if (this.pantallaTactil == true)
            {
                this.dragObject = -1;
            }
            else
            {
                this.dragObject = -1;
            }
            // Código que sirve para cambiar el tamaño del cuadrado
            if (this.clicEnUnCuadradito == true)
            {
                // dicCuadrado is filled by CrearUnCuadrado. An empty dictionary means no rectangle
                // was built, and the resize is skipped.
                if (dicCuadrado.Count > 0)
                {
                    // The mouse point is shifted out of the ruler area and converted to
                    // millimeters. For example, e.X = C_RULER_V_WIDTH gives x = 0.
                    float x = this.PixelToMilimeter(e.X - C_RULER_V_WIDTH);
                    float y = this.PixelToMilimeter(e.Y - C_RULER_H_HEIGHT);
                    long idFormaPintada = idFrameSeleccionado;

                    // The stored values are strings. They are parsed with Convert.ToSingle, and a
                    // missing "width" or "height" key makes the dictionary indexer throw.
                    float anchoEnPix = Convert.ToSingle(dicCuadrado["width"]);
                    float altoEnPix = Convert.ToSingle(dicCuadrado["height"]);

                    float finalX = Convert.ToSingle(x);
                    float finalY = Convert.ToSingle(y);

                    // A multiline variable text keeps its box size in its own fields. They are
                    // updated and passed to canviomultilineas before the general resize event.
                    if (Items[idFormaPintada].tipoDeObjeto == CanvasItem.FieldTypes.VariableText && Items[idFormaPintada].textoMultilinea)
                    {
                        Items[idFormaPintada].multilineaAlto = altoEnPix;
                        Items[idFormaPintada].multilineaAncho = anchoEnPix;
                        canviomultilineas(Items[idFormaPintada].multilineaAncho, Items[idFormaPintada].multilineaAlto, idFormaPintada);
                    }

                    // CanvasMouseUp receives the release point in millimeters, the width and
                    // height exactly as read from dicCuadrado, and the frame id remembered by
                    // mouse down.
                    CanvasMouseUp(finalX, finalY, anchoEnPix, altoEnPix, idFrameSeleccionado);
                }

            }
            else if (this.clicEnUnCuadraditoLinea == true && dicLinea.Count > 0)
            {
                float X = 0; float Y = 0; float finalX = 0; float finalY = 0;

                #region "TRABAJAR CON LOS DATOS DE LA LINEA."
                // The ends are ordered so that X is the leftmost end, and each Y stays paired with
                // its own X. For example, start (120,40) and end (30,80) give X=30, Y=80,
                // finalX=120, finalY=40.
                if (Convert.ToSingle(dicLinea["posicionInicialX"]) > Convert.ToSingle(dicLinea["posicionFinalX"]))
                {
                    X = Convert.ToSingle(dicLinea["posicionFinalX"]);
                    finalX = Convert.ToSingle(dicLinea["posicionInicialX"]);

                    Y = Convert.ToSingle(dicLinea["posicionFinalY"]);
                    finalY = Convert.ToSingle(dicLinea["posicionInicialY"]);
                }
                else if (Convert.ToSingle(dicLinea["posicionInicialX"]) < Convert.ToSingle(dicLinea["posicionFinalX"]))
                {
                    X = Convert.ToSingle(dicLinea["posicionInicialX"]);
                    finalX = Convert.ToSingle(dicLinea["posicionFinalX"]);

                    Y = Convert.ToSingle(dicLinea["posicionInicialY"]);
                    finalY = Convert.ToSingle(dicLinea["posicionFinalY"]);
                }
                else
                {
                    X = Convert.ToSingle(dicLinea["posicionInicialX"]);
                    finalX = Convert.ToSingle(dicLinea["posicionFinalX"]);

                    Y = Convert.ToSingle(dicLinea["posicionInicialY"]);
                    finalY = Convert.ToSingle(dicLinea["posicionFinalY"]);
                }

                // Ruler offsets are added to both ends only when the zoom factor is above 1. At
                // zoom 1 or below, the values pass unchanged.
                if (sngZoomFactor > 1)
                {
                    X += C_RULER_V_WIDTH;
                    Y += C_RULER_H_HEIGHT;

                    finalX += C_RULER_V_WIDTH;
                    finalY += C_RULER_H_HEIGHT;
                }



                #endregion

                // CanvasMouseUp receives the two ordered end points and the id of the line whose
                // handle was pressed.
                CanvasMouseUp(X, Y, finalX, finalY, idLineaSeleccionado);
            }

            // All handle state is cleared on every mouse up, so the next mouse down starts without
            // a pending rectangle or line resize.
            this.clicEnUnCuadradito = false;
            this.idEnUnCuadradito = 0;
            this.IdencimaDeUnControlParaRedimensionar = 0;
            this.clicEnUnCuadraditoLinea = false;
            this.idEnUnLinea = 0;
            this.IdencimaDeUnControlParaRedimensionarLinea = 0;
        }

        /// <summary>
        /// Se detecta la acción de pulsar el click del mouse
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Datos del evento del mouse.</param>
        private void picCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit test works in canvas coordinates, so the ruler widths are subtracted from
            // the control point first. A later line probe may replace the result.
            CanvasItem      objItem = this.getItemAtPoint(e.X - C_RULER_V_WIDTH, e.Y - C_RULER_H_HEIGHT);

            // The click point without rulers is kept in fields for use outside this handler.
            this.puntoclickLineaX = e.X - C_RULER_V_WIDTH;
            this.puntoclickLineaY = e.Y - C_RULER_H_HEIGHT;

            // Line handling, both handle moves and line hit-testing, is skipped entirely while
            // shapes are ignored.
            if (ignorarFormas == false)
            {
                #region "SI SE HACE CLIC EN EL EXTREMO DE UNA LINEA ESPERANDO PARA NUEVA ORDEN DE REDIMENSIONAR LINEA"

                // This is a second click after a line end handle was chosen: 1 is the start and 2
                // is the end. It reads lstSelectedObjects[0], so at least one item must be
                // selected here.
                if (this.clicEnUnCuadraditoLinea == true && idEnUnLinea > 0 && idEnUnLinea < 3)
                {
                    Point nuevoLugar = new Point();
                    // The new end is the mouse offset from the stored drag start, divided by zoom.
                    // For example, e.X = 300, dragX = 100 and zoom 2 give X = 100.
                    nuevoLugar.X = Convert.ToInt32((e.X - this.dragX) / sngZoomFactor);
                    nuevoLugar.Y = Convert.ToInt32((e.Y - this.dragY) / sngZoomFactor);

                    long idObj = this.lstSelectedObjects[0];

                    // The items are scanned by Id, and only the first selected item is changed.
                    // The start or end is written to sourceX/sourceY or sourceFinalX/sourceFinalY.
                    foreach (KeyValuePair<long, CanvasItem> item in this.Items)
                    {
                        if (idObj == item.Value.Id)
                        {
                            if (idEnUnLinea == 1)
                            {
                                item.Value.sourceX = nuevoLugar.X;
                                item.Value.sourceY = nuevoLugar.Y;
                            }
                            else
                            {
                                item.Value.sourceFinalX = nuevoLugar.X;
                                item.Value.sourceFinalY = nuevoLugar.Y;
                            }
                        }
                    }
                    // The handle choice is consumed, so a further click is not taken as another
                    // end move.
                    idEnUnLinea = 0;
                }

                // Every line is probed, and the outer loop does not stop on a hit. A later
                // matching line replaces an earlier one, and any line hit replaces the box hit
                // from getItemAtPoint.
                foreach (KeyValuePair<long, CanvasItem> item in this.Items)
                {
                    if (item.Value.esLinea)
                    {
                        // The line ends are shifted by the ruler sizes, while the click point
                        // below is divided by the zoom factor. The two are then compared directly.
                        Point lineaInicio = new Point(Convert.ToInt32(item.Value.sourceX + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceY + C_RULER_H_HEIGHT));
                        Point LineaFinal = new Point(Convert.ToInt32(item.Value.sourceFinalX + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceFinalY + C_RULER_H_HEIGHT));

                        Point posicionDelMouseClick = new Point();
                        // With zoom 2, a click at e = (200,120) is probed as (100,60).
                        posicionDelMouseClick.X = Convert.ToInt32(e.X / sngZoomFactor);
                        posicionDelMouseClick.Y = Convert.ToInt32(e.Y / sngZoomFactor);
                        Point pixelsGanadoresPositivo = new Point(Convert.ToInt32(e.X + C_RULER_V_WIDTH), Convert.ToInt32(e.Y + C_RULER_H_HEIGHT));
                        Point pixelsGanadoresNegativo = new Point(Convert.ToInt32(e.X + C_RULER_V_WIDTH), Convert.ToInt32(e.Y + C_RULER_H_HEIGHT));

                        // The points that getPoints returns for the segment are compared for exact
                        // equality with the probe points.
                        List<Point> linea = new List<Point>(getPoints(lineaInicio, LineaFinal, 10000));

                        // The probe walks only along the diagonal through the click. For i = 0..9
                        // it tests (x+i, y+i) and then (x-i, y-i). A click at (50,50) probes
                        // (50,50), (51,51), (49,49) and so on, up to (59,59) and (41,41).
                        for (int i = 0; i < 10; i++)
                        {
                            pixelsGanadoresPositivo = new Point(posicionDelMouseClick.X + i, posicionDelMouseClick.Y + i);
                            if (linea.Contains(pixelsGanadoresPositivo))
                            {
                                objItem = item.Value;
                                // A hit also sets pintarLineasEnLasEsquinas, and the inner loop
                                // stops at the first matching probe.
                                this.pintarLineasEnLasEsquinas = true;
                                break;
                            }

                            pixelsGanadoresNegativo = new Point(posicionDelMouseClick.X - i, posicionDelMouseClick.Y - i);
                            if (linea.Contains(pixelsGanadoresNegativo))
                            {
                                objItem = item.Value;
                                this.pintarLineasEnLasEsquinas = true;
                                break;
                            }
                        }
                    }
                }


                #endregion
            }
            // When nothing was hit, control passes to the drawing and handle state machines in the
            // else branch.
            if (objItem != null)
            {
                bool ignore = false;
                // An id listed in ignorarIds can never be grabbed, whatever its type.
                if (ignorarIds.Contains(objItem.Id))
                {
                    ignore = true;
                }
                // This repeats the type filter of getItemAtPoint, so an item found by the line
                // probe above is filtered in the same way as a box hit.
                if (!ignore && !((objItem.tipoDeObjeto == CanvasItem.FieldTypes.Barcode && ignorarBarcodes) ||
                    (objItem.tipoDeObjeto == CanvasItem.FieldTypes.Image && ignorarImagenes) ||
                    ((objItem.tipoDeObjeto == CanvasItem.FieldTypes.Cercle || objItem.tipoDeObjeto == CanvasItem.FieldTypes.Frame || objItem.tipoDeObjeto == CanvasItem.FieldTypes.Line) && ignorarFormas) ||
                    ((objItem.tipoDeObjeto == CanvasItem.FieldTypes.BasicText ||
                        objItem.tipoDeObjeto == CanvasItem.FieldTypes.Counter ||
                        objItem.tipoDeObjeto == CanvasItem.FieldTypes.VariableText ||
                        objItem.tipoDeObjeto == CanvasItem.FieldTypes.Datetime ||
                        objItem.tipoDeObjeto == CanvasItem.FieldTypes.Turno ||
                        objItem.tipoDeObjeto == CanvasItem.FieldTypes.Formula)
                        && ignorarTextos)))
                {
                    // The drag start is recorded: the item id, its position and final point in
                    // pixels, and the raw mouse position. The line handle step above subtracts
                    // dragX/dragY on a later click.
                    this.dragObject = objItem.Id;
                    this.origX = (int)objItem.X;
                    this.origY = (int)objItem.Y;

                    this.origFinalX = (int)objItem.sourceFinalX;
                    this.origFinalY = (int)objItem.sourceFinalY;
                    this.dragX = e.X;
                    this.dragY = e.Y;
                    
                    //¿Se ha presionado la tecla de Ctrl mientras se hacia clic en algún objeto?
                    if (this.bControlPressed == false && this.lstSelectedObjects.Contains(objItem.Id) == false)
                    {
                        this.lstSelectedObjects.Clear();
                        this.lstSelectedObjects.Add(objItem.Id);
                    }
                    
                    if (this.CanvasMouseDown != null)
                    {
                        // Subscribers get the click point in millimeters, measured from the canvas
                        // edge without the rulers, and the grabbed item's id.
                        this.CanvasMouseDown( this.PixelToMilimeter(e.X - C_RULER_V_WIDTH), this.PixelToMilimeter(e.Y - C_RULER_H_HEIGHT), objItem.Id);
                    }
                }
            }
            else
            {
                // PROCESAMIENTO PARA DIBUJAR UN CUADRADO EN O SOBRE LA ETIQUETA DEL CANVAS.
                // Controlar que el main nos haya indicado dibujar el cuadrado y que el cuadrado no se esté dibujando.
                if (this.OrdenDedibujarUnCuadradoDadoPorElMain == true && this.dibujarElCuadrado == false)
                {
                    #region "PROCESAMIENTO PARA DIBUJAR UN CUADRADO EN LA ETIQUETA"
                    this.dibujarElCuadrado = true;
                    // The graphics object draws on picCanvas.Image, which must exist. Clear wipes
                    // the whole image to white before the rectangle is drawn.
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);

                    // The cursor is converted to picture box coordinates. It is used as both
                    // corners, so the first rectangle has zero size.
                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialCuadrado = p;

                    this.dicCuadrado = new Dictionary<string, string>();
                    this.dicCuadrado = this.CrearUnCuadrado(p, this.puntoInicialCuadrado, g);
                    g.Dispose();
                    #endregion
                }
                // Mientras se está dibujando el cuadrado y se da clic en la imagen.
                else if (this.dibujarElCuadrado == true)
                {
                    #region "PARAR EL DIBUJO DEL CUADRADO."
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);
                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialCuadrado = p;
                    this.dicCuadrado = new Dictionary<string, string>();
                    dicCuadrado = this.CrearUnCuadrado(p, this.puntoInicialCuadrado, g);
                    g.Dispose();

                    this.dibujarElCuadrado = false;
                    #endregion
                }
                else if (this.IdencimaDeUnControlParaRedimensionar > 0 && this.IdencimaDeUnControlParaRedimensionar < 5)
                {
                    // idEnUnCuadradito remembers which handle was pressed. clicEnUnCuadradito
                    // makes the next mouse up finish the resize.
                    this.idEnUnCuadradito = this.IdencimaDeUnControlParaRedimensionar;
                    this.puntoInicialCuadrado = diccuadraditosParaRedimensionar[1];
                    switch (this.IdencimaDeUnControlParaRedimensionar)
                    {
                        case 1:
                            this.puntoInicialCuadrado = diccuadraditosParaRedimensionar[4];
                            this.clicEnUnCuadradito = true;
                            break;
                        case 2:
                            this.puntoInicialCuadrado = diccuadraditosParaRedimensionar[3];
                            this.clicEnUnCuadradito = true;
                            break;
                        case 3:
                            this.puntoInicialCuadrado = diccuadraditosParaRedimensionar[2];
                            this.clicEnUnCuadradito = true;
                            break;
                        case 4:
                            this.puntoInicialCuadrado = diccuadraditosParaRedimensionar[1];
                            this.clicEnUnCuadradito = true;
                            break;
                    }

                    // The resize applies to the first selected item. The rectangle is built from
                    // the pressed handle to its opposite corner, and idFrameSeleccionado keeps
                    // that item's id for mouse up.
                    if (this.SelectedObjects.Length != 0 && this.Items[this.SelectedObjects[0]] != null)
                    {
                        Graphics g = Graphics.FromImage(picCanvas.Image);

                        switch (this.IdencimaDeUnControlParaRedimensionar)
                        {
                            case 1:
                                this.dicCuadrado = new Dictionary<string, string>();
                                var item1 = this.Items[this.SelectedObjects[0]];
                                this.dicCuadrado = this.CrearUnCuadrado(this.diccuadraditosParaRedimensionar[1], this.diccuadraditosParaRedimensionar[4], g);
                                this.idFrameSeleccionado = this.SelectedObjects[0];
                                break;
                            case 2:
                                this.dicCuadrado = new Dictionary<string, string>();
                                this.dicCuadrado = this.CrearUnCuadrado(this.diccuadraditosParaRedimensionar[2], this.diccuadraditosParaRedimensionar[3], g);
                                this.idFrameSeleccionado = this.SelectedObjects[0];
                                break;
                            case 3:
                                this.dicCuadrado = new Dictionary<string, string>();
                                this.dicCuadrado = this.CrearUnCuadrado(this.diccuadraditosParaRedimensionar[3], this.diccuadraditosParaRedimensionar[2], g);
                                this.idFrameSeleccionado = this.SelectedObjects[0];
                                break;
                            case 4:
                                this.dicCuadrado = new Dictionary<string, string>();
                                this.dicCuadrado = this.CrearUnCuadrado(this.diccuadraditosParaRedimensionar[4], this.diccuadraditosParaRedimensionar[1], g);
                                this.idFrameSeleccionado = this.SelectedObjects[0];
                                break;
                        }
                        g.Dispose();
                    }
                }
                else if (this.OrdenDedibujarUnCirculoDadoPorElMain == true && this.dibujarElCirculo == false)
                {
                    this.dibujarElCirculo = true;
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);

                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialCirculo = p;

                    this.dicCirculo = new Dictionary<string, string>();
                    this.dicCirculo = this.CrearUnCirculo(p, this.puntoInicialCirculo, g);
                    g.Dispose();
                }
                else if (this.dibujarElCirculo == true)
                {
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);
                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialCirculo = p;
                    this.dicCirculo = new Dictionary<string, string>();
                    dicCirculo = this.CrearUnCirculo(p, this.puntoInicialCirculo, g);
                    g.Dispose();

                    this.dibujarElCirculo = false;
                }
            }

            // The line tools are evaluated after the block above, whether or not an item was hit,
            // unless shapes are ignored.
            if (ignorarFormas == false)
            {
                // PROCESAMIENTO PARA DIBUJAR UN LINE EN O SOBRE LA ETIQUETA DEL CANVAS.
                if (this.OrdenDedibujarUnLineaDadoPorElMain == true && this.dibujarLaLinea == false)
                {
                    #region "PROCESAMIENTO PARA DIBUJAR UNA LINEA EN LA ETIQUETA"
                    this.dibujarLaLinea = true;
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);

                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialLinea = p;

                    this.dicLinea = new Dictionary<string, string>();
                    // When versionDeLaMaquina is 1, the point's Y is forced to the start's Y
                    // before the line is built, keeping the line horizontal.
                    if (this.versionDeLaMaquina == 1)
                    {
                        p.Y = puntoInicialLinea.Y;
                        dicLinea = this.CrearUnLine(p, this.puntoInicialLinea, g);
                    }
                    else
                    {
                        dicLinea = this.CrearUnLine(p, this.puntoInicialLinea, g);
                    }
                    #endregion
                    g.Dispose();

                }
                // Mientras se está dibujando la línea y se da clic en la imagen.
                else if (this.dibujarLaLinea == true)
                {
                    #region "PARAR EL DIBUJO DEL LINE."
                    Graphics g = Graphics.FromImage(picCanvas.Image);
                    g.Clear(Color.White);
                    Point p = picCanvas.PointToClient(Cursor.Position);
                    this.puntoInicialLinea = p;
                    this.dicLinea = new Dictionary<string, string>();
                    if (this.versionDeLaMaquina == 1)
                    {
                        p.Y = puntoInicialLinea.Y;
                        dicLinea = this.CrearUnLine(p, this.puntoInicialLinea, g);
                    }
                    else
                    {
                        dicLinea = this.CrearUnLine(p, this.puntoInicialLinea, g);
                    }
                    this.dibujarLaLinea = false;
                    g.Dispose();
                    #endregion
                }
                else if (this.IdencimaDeUnControlParaRedimensionarLinea > 0 && this.IdencimaDeUnControlParaRedimensionarLinea < 3)
                {
                    this.idEnUnLinea = this.IdencimaDeUnControlParaRedimensionarLinea;
                    this.puntoInicialLinea = diclineasParaRedimensionar[1];
                    switch (this.IdencimaDeUnControlParaRedimensionarLinea)
                    {
                        case 1:
                            this.puntoInicialLinea = diclineasParaRedimensionar[2];
                            this.clicEnUnCuadraditoLinea = true;
                            break;
                        case 2:
                            this.puntoInicialLinea = diclineasParaRedimensionar[1];
                            this.clicEnUnCuadraditoLinea = true;
                            break;
                    }
                    // The line being resized is the first selected item. Its id is kept in
                    // idLineaSeleccionado for mouse up.
                    if (this.SelectedObjects.Length != 0 && this.Items[this.SelectedObjects[0]] != null)
                    {
                        Graphics g = Graphics.FromImage(picCanvas.Image);

                        switch (this.IdencimaDeUnControlParaRedimensionarLinea)
                        {
                            case 1:
                                this.dicLinea = new Dictionary<string, string>();
                                // When versionDeLaMaquina is 1, the moved end is snapped so that
                                // the line is axis-aligned. lineRotation must be non-null for the
                                // Equals calls below.
                                if (this.versionDeLaMaquina == 1)
                                {
                                    // This takes end 1's X and end 2's Y, giving a horizontal
                                    // line. For example, ends (10,20) and (80,35) make end 1
                                    // (10,35).
                                    Point finalPoint = new Point(diclineasParaRedimensionar[1].X, diclineasParaRedimensionar[2].Y);


                                    // For a line rotated 90 or 270 degrees, end 2's X and end 1's
                                    // Y are used instead, giving a vertical line. With the same
                                    // ends, end 1 becomes (80,20).
                                    if (lineRotation.Equals("Rotate_90") || lineRotation.Equals("Rotate_270"))
                                    {
                                        finalPoint = new Point(diclineasParaRedimensionar[2].X, diclineasParaRedimensionar[1].Y);
                                    }

                                    // The snapped point is written back into
                                    // diclineasParaRedimensionar, so the stored handle position
                                    // matches the drawn line.
                                    diclineasParaRedimensionar[1] = finalPoint;
                                    this.dicLinea = this.CrearUnLine(diclineasParaRedimensionar[1], diclineasParaRedimensionar[2], g);
                                    this.idLineaSeleccionado = this.SelectedObjects[0];
                                }
                                else
                                {
                                    this.dicLinea = this.CrearUnLine(diclineasParaRedimensionar[1], diclineasParaRedimensionar[2], g);
                                    this.idLineaSeleccionado = this.SelectedObjects[0];
                                }
                                break;
                            case 2:
                                this.dicLinea = new Dictionary<string, string>();
                                if (this.versionDeLaMaquina == 1)
                                {
                                    // This mirrors handle 1: end 2 takes its own X and end 1's Y,
                                    // or with a 90 or 270 degree rotation, end 1's X and its own
                                    // Y.
                                    Point finalPoint = new Point(diclineasParaRedimensionar[2].X, diclineasParaRedimensionar[1].Y);

                                    if (lineRotation.Equals("Rotate_90") || lineRotation.Equals("Rotate_270"))
                                    {
                                        finalPoint = new Point(diclineasParaRedimensionar[1].X, diclineasParaRedimensionar[2].Y);
                                    }

                                    diclineasParaRedimensionar[2] = finalPoint;
                                    this.dicLinea = this.CrearUnLine(diclineasParaRedimensionar[2], diclineasParaRedimensionar[1], g);
                                    this.idLineaSeleccionado = this.SelectedObjects[0];
                                }
                                else
                                {
                                    this.dicLinea = this.CrearUnLine(diclineasParaRedimensionar[2], diclineasParaRedimensionar[1], g);
                                    this.idLineaSeleccionado = this.SelectedObjects[0];
                                }
                                break;
                        }
                        g.Dispose();
                    }
                }
            }
            else
            {
                #region "RESETEAR LAS VARIABLES AL CLIC EN EL CANVAS PARTE DE COMPORTAMIENTOS ERRONEOS COMO SON
                // While shapes are ignored, the rectangle and line handle state is cleared on
                // every mouse down, so no shape resize can stay pending.
                this.IdencimaDeUnControlParaRedimensionar = 0;
                // A pending rectangle handle click is dropped unless the frame id is present in
                // Items and that item is a BasicText.
                if (this.clicEnUnCuadradito == true && this.Items.ContainsKey(idFrameSeleccionado) && this.Items[idFrameSeleccionado].tipoDeObjeto != CanvasItem.FieldTypes.BasicText)
                {
                    this.clicEnUnCuadradito = false;
                }
                // A text keeps its handle and its id, which the mouse up resizes.
                if (this.clicEnUnCuadradito == false)
                    this.idFrameSeleccionado = -1;

                // Line resizing is fully reset in this mode: no handle, no selected line id, and
                // no pending line click.
                this.IdencimaDeUnControlParaRedimensionarLinea = 0;
                this.idLineaSeleccionado = -1;
                this.clicEnUnCuadraditoLinea = false;
                #endregion

            }
        }

        #endregion

        #region "PASO DE MODELO BASADO EN PIXELES A MILIMETROS Y PUNTOS"

        /// <summary>
        /// Retrieves width in pixels at the current constant 102.25 PPI from a width in milimeters.
        /// </summary>
        /// <param name="milimeter">The width in milimeters from the edge of the canvas.</param>
        /// <returns>The width in pixels at the current 102.25 PPI.</returns>
        public float                        MilimeterToPixel(double milimeter)
        {
            // This is the inverse of PixelToMilimeter: millimeters are divided by C_MM_PER_INCH to
            // get inches, then multiplied by C_SCREEN_DPI. The zoom factor is not applied.
            return Convert.ToSingle(Convert.ToSingle(milimeter) / BriritorCanvas.C_MM_PER_INCH * BriritorCanvas.C_SCREEN_DPI);
        }

        /// <summary>
        /// Retrieves width in milimeters from a width in pixels given the current constant 102.25 PPI.
        /// </summary>
        /// <param name="pixels">The width in pixels from the edge of the canvas including the width of the leftmost vertical ruler.</param>
        /// <returns>The width in milimeters.</returns>
        public float                        PixelToMilimeter(double pixels)
        {
            // The pixel count is divided by C_SCREEN_DPI to get inches, then multiplied by
            // C_MM_PER_INCH. For a value of C_SCREEN_DPI pixels, the result is exactly
            // C_MM_PER_INCH. Zoom is not applied here.
            return (float)pixels / C_SCREEN_DPI * C_MM_PER_INCH;
        }
        #endregion

        // SCROLL

        #region "FUNCIONES PARA MANEJAR SCROLL EN PANTALLA TACTIL"

        public void hScrollBarMove(int amount)
        {
            // Negative amounts are clamped to 0, so the canvas never moves right of the control's
            // edge. There is no upper clamp. For example, 120 gives Left = -120, and -5 gives Left
            // = 0.
            if (amount < 0)
                amount = 0;

            picCanvas.Left = -amount;
        }

        public void vScrollBarMove(int amount)
        {
            // This works the same way vertically: a negative amount gives Top = 0, and a positive
            // amount moves the canvas up by that many pixels.
            if (amount < 0)
                amount = 0;

            picCanvas.Top = -amount;
        }

        public void ScrollHorizontal(int amount)
        {
            // The amount is relative to the current offset, and a positive amount scrolls the view
            // to the right.
            picCanvas.Left = picCanvas.Left - amount;

            // The canvas is pinned to the left edge when it would leave a gap on the left, or when
            // it is narrower than the control and partly shifted out.
            if ( (picCanvas.Left > 0) || ( (picCanvas.Left < 0) && (picCanvas.Width < Width) ) )
            {
                picCanvas.Left = 0;
            }
            else
            {
                // The right edge is kept on the control's right side. For example, Width 400,
                // canvas width 1000, Left -500 and amount 200 give Left -700. Since 1000 - 700 =
                // 300 < 400, Left becomes -600.
                if ((picCanvas.Width + picCanvas.Left) < Width )
                {
                    picCanvas.Left = Width - picCanvas.Width;
                }
            }
        }

        public void ScrollVertical(int amount)
        {
            // This applies the same clamping as ScrollHorizontal on the vertical axis, using Top
            // and Height.
            picCanvas.Top = picCanvas.Top - amount;

            if ((picCanvas.Top > 0) || ((picCanvas.Top < 0) && (picCanvas.Height < Height)))
            {
                picCanvas.Top = 0;
            }
            else
            {
                if ((picCanvas.Height + picCanvas.Top) < Height)
                {
                    picCanvas.Top = Height - picCanvas.Height;
                }
            }
        }
        #endregion

        #region "CONTEXT MENU ITEM CLICK  CREADO NO SE TILDA SI DESINTALO"
        /// <summary>
        /// Método que evalúa si el identificador es null para no eliminar nada, para eliminar la selección o para eliminar
        /// un campo seleccionado.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Datos del evento.</param>
        private void deleteMenuItem_Click(Object sender, EventArgs e)
        {
            // With exactly one selected item, that item is the one deleted. Otherwise,
            // lngContextObject keeps whatever value it already held.
            if (this.SelectedObjects.Length == 1)
            {
                this.lngContextObject = this.SelectedObjects[0];
            }

            // The target is reset to -1 only when a handler was raised. Without subscribers, the
            // value stays for the next menu action.
            if (this.ObjectDelete != null)
            {
                this.ObjectDelete(this.lngContextObject, true);
                this.lngContextObject = -1;
            }
        }

        private void OnKeyDownCanvas(Object sender, KeyEventArgs keyEvent)
        {
            // Keyboard handling is delegated unchanged to TecladoPress.
            this.TecladoPress(keyEvent);
        }

        /// <summary>
        /// Método que evalúa si el item tiene el id null para no mandar a que se abran las propiedades de algo ya eliminado.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Datos del evento.</param>
        private void propertiesMenuItem_Click(Object sender, EventArgs e)
        {
            // This uses the same target rule as the delete item: a single selection wins, and
            // otherwise the stored context object is used.
            if (this.SelectedObjects.Length == 1)
            {
                this.lngContextObject = this.SelectedObjects[0];
            }

            if (this.ObjectProperties != null)
            {
                this.ObjectProperties(this.lngContextObject, true);
                this.lngContextObject = -1;
            }
        }
        #endregion

        /// <summary>
        /// Método implementado para obtener los valores de la x e y para valorar si un punto de la imagen obtiene una imágen.
        /// </summary>
        /// <returns>The at point.</returns>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        private CanvasItem                   getItemAtPoint(float x, float y)
        {
            CanvasItem      hitItem = null;

            // The loop does not stop at a hit. An item later in Items enumeration replaces an
            // earlier match, so where items overlap, the last matching one is returned.
            foreach (CanvasItem item in this.Items.Values)
            {

                if (!(item.esLinea))
                {
                    // A box-like item is hit when its zoom-adjusted boundary box contains the
                    // point and its type is not currently ignored.
                    if ((item.BoundaryBox(this.sngZoomFactor, this.intZoomPct).Contains(x, y)==true) && 
                        !((item.tipoDeObjeto == CanvasItem.FieldTypes.Barcode && ignorarBarcodes) ||
                    (item.tipoDeObjeto == CanvasItem.FieldTypes.Image && ignorarImagenes) || 
                    ((item.tipoDeObjeto == CanvasItem.FieldTypes.Cercle || item.tipoDeObjeto == CanvasItem.FieldTypes.Frame || item.tipoDeObjeto == CanvasItem.FieldTypes.Line) && ignorarFormas) ||
                    ((item.tipoDeObjeto == CanvasItem.FieldTypes.BasicText ||
                        item.tipoDeObjeto == CanvasItem.FieldTypes.Counter ||
                        item.tipoDeObjeto == CanvasItem.FieldTypes.VariableText ||
                        item.tipoDeObjeto == CanvasItem.FieldTypes.Datetime ||
                        item.tipoDeObjeto == CanvasItem.FieldTypes.Turno ||
                        item.tipoDeObjeto == CanvasItem.FieldTypes.Formula) && ignorarTextos)
                        ))
                    {
                        hitItem = item;
                    }
                }
                else if (! ignorarFormas)
                {
                    Point lineaInicio = new Point(Convert.ToInt32(item.sourceX), Convert.ToInt32(item.sourceY));
                    Point LineaFinal = new Point(Convert.ToInt32(item.sourceFinalX), Convert.ToInt32(item.sourceFinalY));

                    List<Point> linea = new List<Point>(getPoints(lineaInicio, LineaFinal, 10000));
                    Point pixelsGanadoresPositivo = new Point(Convert.ToInt32(x), Convert.ToInt32(y));
                    Point pixelsMedian = new Point(Convert.ToInt32(x), Convert.ToInt32(y));
                    Point pixelsGanadoresNegativo = new Point(Convert.ToInt32(x), Convert.ToInt32(y));
                    // The same diagonal probe as in mouse down is used: for i = 0..9, (x+i, y+i)
                    // and then (x-i, y-i). The first point found on the line makes it the hit.
                    for (int i = 0; i < 10; i++)
                    {
                        pixelsGanadoresPositivo = new Point(pixelsMedian.X + i, pixelsMedian.Y + i);
                        if (linea.Contains(pixelsGanadoresPositivo))
                        {
                            hitItem = item;
                            break;
                        }

                        pixelsGanadoresNegativo = new Point(pixelsMedian.X - i, pixelsMedian.Y - i);
                        if (linea.Contains(pixelsGanadoresNegativo))
                        {
                            hitItem = item;
                            break;
                        }
                    }
                }
            }

            // Null means no item qualified at the point. Mouse down then falls through to the
            // drawing and handle logic.
            return hitItem;
        }
    }
}
